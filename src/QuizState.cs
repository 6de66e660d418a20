/*
 * Serializable two-value enum naming an on state and an off state.
 */
using UnityEngine;
using System;
	
[System.Serializable]
public enum QuizState
{
	ON, OFF
}
