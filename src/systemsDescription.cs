/*
 * Unity component holding two integer fields that its constructor sets to 1; its Main method is
 * empty.
 */
using UnityEngine;


[System.Serializable]
public class systemsDescription : MonoBehaviour{
	
	public int skeletalSystem;
	public int muscularSystem;
	
	public systemsDescription(){
		this.skeletalSystem = 1;
		this.muscularSystem = 1;
	}

    public virtual void Main () {
		
	}
}
