/*
 * Defines serializable help sections with explicit values zero to three; max is four.
 */
using UnityEngine;
using System;

[Serializable]
public enum helpSectionState
{
    main = 0,
    commands = 1,
    options = 2,
    feedback = 3,
    max = 4
}
