/*
 * Serializable holder for a slide button's name, expanded flag, size, position and rects, with no
 * behaviour of its own.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CSlideButton {

	public string name;
	public bool expanded;
	public int Width;
	public int Height;
	public int xPos;
	public int yPos;
	public Rect Rectangle;
	public Rect GUIGroup;

	public CSlideButton() {
	}

}
