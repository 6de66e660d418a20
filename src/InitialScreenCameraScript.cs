using UnityEngine;

[System.Serializable]
public class InitialScreenCameraScript : MonoBehaviour
{
	public CGUIElement splash;
	public CGUIElement progress;
	public CGUIElement referenceProgress;
	public MoveObject MoveObject;
	public TextMesh textMeshProgress;

	public float previousProgressVal;
	public float currentProgressVal;

	public Texture2D tSplash;
	public Texture2D tProgress;
	public Texture2D tReferenceProgress;

	public CGUIElement splashGroup;


	//-------------------------------------Rotating Cube------------------------------------



	public Transform cube1;
	public Transform cube2;
	public Transform cube3;
	public Transform cube4;
	public Transform cube5;

	public int counter;

	public bool portrait = false;
	public bool ipad = false;
	/// <summary>
	/// When ipad is true both stay false, so OnGUI draws only the ipad image.
	/// </summary>
	bool phone = false,tablet = false;
	public Texture2D splash_image_phone;
	public Texture2D splash_image_ipad;
	public Texture2D splash_image_tablet;
	// Use this for initialization
	public virtual void  Awake ()
	{
		MoveObject = (MoveObject)GameObject.FindWithTag("MainCamera").GetComponent("MoveObject");
		previousProgressVal = 0;
		currentProgressVal = 0;

		// Cutoff is 710 pixels in portrait and 810 in landscape; a 768-wide portrait screen counts
		// as tablet.
		if(!ipad)
		{
			if(portrait){

				if(Screen.width < 710){

					phone = true;
					tablet = false;

				}else{phone = false;
					tablet = true;
				}


			}else
						{
							if(Screen.width < 810){
								
								phone = true;
								tablet = false;
								
							}else{phone = false;tablet = true;}
						}
			}
	}

	public virtual void  Start ()
	{
		textMeshProgress.text = string.Empty;


		//sección para dibujar los cuadros del splah, de la barra de carga y de la barra de carga de referencia
		splashGroup = new CGUIElement (0, 0, 0, 0, "splashGroup");
		// Centred by subtracting half the 580x320 size; a 1024x768 screen gives X 222 and Y 224.
		splashGroup.SetWidth (580);
		splashGroup.SetHeight (320);
		splashGroup.SetX (Screen.width / 2 - splashGroup.GetWidth () / 2);
		splashGroup.SetY (Screen.height / 2 - splashGroup.GetHeight () / 2);
		splashGroup.SetRectangle (splashGroup.GetX (), splashGroup.GetY (), splashGroup.GetWidth (), splashGroup.GetHeight ());

		splash = new CGUIElement (0, 0, 0, 0, "splash");
		splash.SetWidth (580);
		splash.SetHeight (320);
		// X and Y stay 0, so this rectangle sits at the origin.
		splash.SetRectangle (splash.GetX (), splash.GetY (), splash.GetWidth (), splash.GetHeight ());
		
		progress = new CGUIElement (0, 0, 0, 0, "Progress");		
		// Starts at zero width, 5 pixels right of the reference bar's left edge.
		progress.SetWidth (0);
		progress.SetHeight (20);
		progress.SetX (Screen.width / 2  - 285);
		progress.SetY (Screen.height / 2  + 150);
		progress.SetRectangle (progress.GetX (), progress.GetY (), progress.GetWidth (), progress.GetHeight ());
		
		referenceProgress = new CGUIElement (0, 0, 0, 0, "Reference Progress");
		referenceProgress.SetWidth (580);
		referenceProgress.SetHeight (2);
		referenceProgress.SetX (Screen.width / 2  -290);
		referenceProgress.SetY (Screen.height / 2  + 120 + 32);
		referenceProgress.SetRectangle (referenceProgress.GetX (), referenceProgress.GetY (), referenceProgress.GetWidth (), referenceProgress.GetHeight ());
	}

	public virtual void  OnGUI ()
	{
		// Portrait uses a centred 468x624 rectangle; landscape phone and tablet use 304x400.
		if(portrait){
			if (phone)
				GUI.DrawTexture (new Rect (Screen.width/2 - 234, Screen.height/2 - 312, 468, 624), splash_image_phone);
			else if (ipad)
				GUI.DrawTexture (new Rect (Screen.width/2 - 234, Screen.height/2 - 312, 468, 624), splash_image_ipad);
			else if (tablet)
				GUI.DrawTexture (new Rect (Screen.width/2 - 234, Screen.height/2 - 312, 468, 624), splash_image_tablet);
		}else{
			if (phone)
				GUI.DrawTexture (new Rect (Screen.width/2 - 152, Screen.height/2 - 200, 304, 400), splash_image_phone);
			else if (ipad)
				GUI.DrawTexture (new Rect (Screen.width/2 - 234, Screen.height/2 - 312, 468, 624), splash_image_ipad);
			else if (tablet)
				GUI.DrawTexture (new Rect (Screen.width/2 - 152, Screen.height/2 - 200, 304, 400), splash_image_phone);
		}


		// Once loadable, the text jumps straight to the full bar that Update watches for.
		if (Application.CanStreamedLevelBeLoaded ("Skeletal System")) {

			textMeshProgress.text = "IIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIII";
			
			new WaitForSeconds (0.3f);
			
		} else {
			
			// Stream progress 0..1 is scaled to 0..100; only a jump above 1 point adds an I, so 10
			// to 12.5 adds one and 10 to 11 adds none.
			currentProgressVal = Application.GetStreamProgressForLevel ("Skeletal System") * 100;

			if (currentProgressVal - previousProgressVal <= 1)	{
				
			} else {
				
				textMeshProgress.text += "I";
			}
				
			// Updated every call, so small steps never add up: 10, 10.8, 11.6 add nothing.
			previousProgressVal = currentProgressVal;
		}

	}

	public virtual void  Update ()
	{
		if (textMeshProgress.text == "IIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIII")
		{		
			LoadMainScene ();
		}
	}

	public virtual void  RotateCubes ()
	{
		// All five rotations start at once as separate coroutines, so they run in parallel.
		MoveObject.use.StartCoroutine(MoveObject.use.Rotation(cube1.transform,Vector3.up *-90,1));
		MoveObject.use.StartCoroutine(MoveObject.use.Rotation(cube2.transform,Vector3.up *-90,1));
		MoveObject.use.StartCoroutine(MoveObject.use.Rotation(cube3.transform,Vector3.up *-90,1));
		MoveObject.use.StartCoroutine(MoveObject.use.Rotation(cube4.transform,Vector3.up *-90,1));
		MoveObject.use.StartCoroutine(MoveObject.use.Rotation(cube5.transform,Vector3.up *-90,1));
	}

	public virtual void  LoadMainScene ()
	{
		
		Application.LoadLevel("Skeletal System");
	}
}
