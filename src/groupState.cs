/*
 * Defines serializable group display states; max has value three, following solid, transparent and
 * hidden.
 */
using UnityEngine;
using System;



[Serializable]
public enum groupState
{
	solid,
	transparent,
	hidden,
	max
}
