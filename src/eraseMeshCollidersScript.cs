/*
 * Unity component whose constructor, Update and Main all have empty bodies, so attaching it has no
 * effect at run time.
 */
using UnityEngine;
using System;

[System.Serializable]
public class eraseMeshCollidersScript : MonoBehaviour 
{
    public eraseMeshCollidersScript()
	{
	}
    
	public virtual void Update()
	{
	}

    public virtual void Main()
	{
	}
}
