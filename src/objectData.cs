/*
 * Serializable record of one scene object's name, tag, radius and state flags. It has setters for
 * three of the flags and a getter for isLoaded, while the other fields are set directly.
 */
using UnityEngine;

[System.Serializable]
public class objectData {

    public string name;
    public string tag;
    public bool isLoaded;
    public bool isVisible;
    public bool isIsolated;
    public bool isTransparent;
    public bool hasColliders;
	public float radius;

    public virtual void SetIsLoaded ( bool flag  ) {
		this.isLoaded = flag;
	}

    public virtual void SetIsVisible ( bool flag  ) {
		this.isVisible = flag;
	}

    public virtual bool IsLoaded () {
		return this.isLoaded;
	}

    public virtual void SetHasColliders ( bool flag  ) {
		this.hasColliders = flag;
	}
}
