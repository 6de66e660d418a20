/*
 * Defines serializable hierarchy modes; max has value three, counting the modes before it.
 */
using UnityEngine;
using System;

[Serializable]
public enum hierarchyState
{
	normal,
	browsing,
	search,
	max
}
