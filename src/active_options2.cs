/*
 * Serializable enum with the same two values as active_options, commands and camera.
 */
using System;

[System.Serializable]
public enum  active_options2
{
	commands, camera
}
