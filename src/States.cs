/*
 * Serializable enum with Left and Right, used for the two state fields in CLabels.
 */
using System;

[System.Serializable]
public enum States 
{
	Left, Right
}
