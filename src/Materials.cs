using UnityEngine;

/// <summary>
/// The scene's shared materials, one per system and state, that sceneControl assigns to parts.
/// </summary>
[System.Serializable]
public class Materials : MonoBehaviour
{
	public Material SkeletonMaterial;
	public Material SkeletonTransparentMaterial;
	public Material CartilageMaterial;
	public Material MuscleMaterial;
	public Material MuscleTransparentMaterial;
	public Material NervousMaterial;
	public Material RespiratoryMaterial;
	public Material CirkulatoryMaterial;
	public Material Transparent;
}
