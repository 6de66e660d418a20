using UnityEngine;

using Time = UnityEngine.Time;

/// <summary>
/// Shared counters are static so returnFPS can be read without an instance.
/// </summary>
[System.Serializable]
public class FPS : MonoBehaviour
{
	public int updateInterval;
	
	public static string returnFPS()
	{
		return (accum/frames).ToString("f2");
	}
	
	// FPS accumulated over the interval
	[System.NonSerialized]
	static float accum;
	// Frames drawn over the interval
	[System.NonSerialized]
	static int frames;

	// Left time for current interval
	private float timeleft;
	private float timer;
	
	private CGUIArea GUIArea;
	
	public bool show = false;
	
	public FPS()
	{
		this.updateInterval = 2;
	}
	public virtual void Awake()
	{
		GUIArea = CGUIArea.GetInstance();
	}

	public virtual void Start ()
	{
		timeleft = updateInterval;	
	}

	public virtual void Update ()
	{
		timeleft -= Time.deltaTime;
		// Counters reset every interval, so the shown value covers at most updateInterval seconds.
		// This frame is counted after the reset, so OnGUI never divides by zero frames.
		if( timeleft <= 0)
		{
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
		// Sums instantaneous frame rates (scaled by timeScale) and averages them in returnFPS,
		// instead of dividing frames by elapsed time.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		timer += Time.deltaTime;
		
		
	}
	
	public virtual void OnGUI()
	{
		if (show)
			GUI.Label(new Rect(110, 10, 70, 100), " FPS: "+ (accum/frames).ToString("f2"));
	}
}
