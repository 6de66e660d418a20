using UnityEngine;

/// <summary>
/// Marker: isolating a part that carries it keeps its restricted siblings visible (sceneControl.HideObjectsExcept).
/// </summary>
public class IsolateRestriction : MonoBehaviour
{
}
