/*
 * Defines serializable view modes; max equals three, the count of modes before it.
 */
using UnityEngine;
using System;

[Serializable]
public enum viewState
{
	normal,
	region,
	isolated,
	max
}
