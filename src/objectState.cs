/*
 * Defines serializable object display states; implicit values run from solid at zero to max at
 * three.
 */
using UnityEngine;
using System;

[Serializable]
public enum objectState
{
	solid,
	transparent,
	hidden,
	max
}
