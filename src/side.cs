/*
 * Defines a serializable side choice: Left is zero, Right is one and None is two.
 */
using UnityEngine;
using System;

[Serializable]
public enum side
{
   Left,
   Right,
   None
}
