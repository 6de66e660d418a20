/*
 * Defines serializable application states; max is seven, counting the states before it.
 */
using UnityEngine;
using System;

[Serializable]
public enum appState
{
   start,
   viewer,
   hierarchy,
   systems, 
   help,
   data,
   quiz,
   max
}
