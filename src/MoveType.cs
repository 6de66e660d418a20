/*
 * Serializable enum with two values, Time and Speed.
 */
using System;

[System.Serializable]
public enum MoveType 
{
	Time, Speed
}
