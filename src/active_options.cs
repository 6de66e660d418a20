/*
 * Serializable enum with two values, commands and camera.
 */
using System;

[System.Serializable]
public enum  active_options
{
	commands, camera
}
