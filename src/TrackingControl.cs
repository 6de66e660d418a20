using UnityEngine;

// a help class for keeping track of control circles
[System.Serializable]
public class TrackingControl : MonoBehaviour
{
	/// <summary>
	/// CalculateRegionBarWidth reads only the first element, so the array must not be empty.
	/// </summary>
	public objectData[] Systems; // array of the control systems for each receiver
}
