/*
 * Serializable record of a label's float position, its size and its text.
 */
using UnityEngine;

[System.Serializable]
public class labelData {

    public float x;
    public float y;
    public float w;
    public float h;
    public string label;
}
