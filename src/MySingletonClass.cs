/*
 * Keeps one shared instance, built when the class loads with score 1. The private constructor
 * stops other code from creating more instances.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MySingletonClass 
{
    public int score;

	[NonSerializedAttribute()]
	private static MySingletonClass Instance = new MySingletonClass();

    private MySingletonClass() 
	{
		this.score = 1;
	}

    public static MySingletonClass GetInstance() 
	{
		return Instance;
	}
}
