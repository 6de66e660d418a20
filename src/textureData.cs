/*
 * Serializable record of a texture region's float position and size.
 */
using UnityEngine;

[System.Serializable]
public class textureData {

    public float xTex;
    public float yTex;
    public float wTex;
    public float hTex;

}
