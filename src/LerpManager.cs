/*
 * Holds shared fade-completion flags and two shaders looked up by name when the class loads. On
 * Awake it fetches the Materials component from the object named Materials.
 */
using UnityEngine;

[System.Serializable]
public class LerpManager : MonoBehaviour
{
	[System.NonSerialized]
	public static bool fadingComplete = false;
	
	[System.NonSerialized]
	public static bool unfadingComplete = false;
	
	
	[System.NonSerialized]
	public static Shader shader1 = Shader.Find("Diffuse");
	
	
	[System.NonSerialized]
	public static Shader shader2 = Shader.Find("Transparent/Diffuse");
	
	
	public Materials materials;
	
	
	public virtual void Awake()
	{
		materials = (Materials)GameObject.Find("Materials").GetComponent("Materials");
	}
	
	
	public virtual void Main()
	{
	}
}
