/*
 * Wraps a float in a class instance, so holders of the same reference share one mutable value.
 */
using UnityEngine;
using System;

[System.Serializable]
public class refFloat{
	public float a;

    public refFloat ( float a  ) {
		this.a = a;
	}
}
