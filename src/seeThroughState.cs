/*
 * Defines serializable see-through states; implicit values run from solid at zero to max at three.
 */
using UnityEngine;
using System;

[Serializable]
public enum seeThroughState
{
	solid,
	transparent,
	hidden,
	max
}
