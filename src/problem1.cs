using UnityEngine;

[System.Serializable]
public class problem1 : MonoBehaviour {

    public int sum;

    public virtual void Start () {
		this.sum = 0;
		// Each i below 1000 that 3 or 5 divides is added once.
		for (int i = 0; i < 1000; i++) {
			if(i%3==0)
				this.sum+=i;

			else if(i%5==0)
				this.sum+=i;
		}
	}

    public virtual void Update () {
		Debug.Log ("Suma je: "+this.sum);
	}

    public virtual void Main () {
	}

}
