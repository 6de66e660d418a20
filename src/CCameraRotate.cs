/*
 * Snaps the main camera's rotation to 90-degree steps. Each Rotate method reads the current angle
 * from the MainCamera component, rounds it to the nearest multiple of 90, and starts a camera
 * coroutine toward that step or the next one. Callers reach the one shared instance through
 * GetInstance, and Init must run first so that camScript is set.
 */
using UnityEngine;

[System.Serializable]
 public class CCameraRotate {
public MainCamera camScript;

 private CCameraRotate() {
}

    [System.NonSerialized]
private static CCameraRotate  Instance = new CCameraRotate();

public static CCameraRotate GetInstance() {
return Instance;
}

 public virtual  void Init() {
camScript = UnityEngine.GameObject.Find("MainCamera").GetComponent<MainCamera>();
}

public virtual  void RotateLeft() {
var xrot = camScript.GetXRot();

var nrot = FindClosestAngle(xrot);

// At or past the nearest step going left, move a full step; otherwise snap back to it. E.g. xrot
// 80 gives nrot 90 and target 0, while xrot 100 gives target 90.
if(nrot > xrot || nrot == xrot) {
camScript.StartCoroutine_Auto(camScript.RotateX(nrot - 90)); 
}else{
camScript.StartCoroutine_Auto(camScript.RotateX(nrot)); 
}
}

public virtual  void RotateRight() {
var xrot = camScript.GetXRot();

var nrot = FindClosestAngle(xrot);

if(nrot < xrot || nrot == xrot) {
camScript.StartCoroutine_Auto(camScript.RotateX(nrot + 90)); 
}else{
camScript.StartCoroutine_Auto(camScript.RotateX(nrot)); 
}
}

public virtual  void AndroidRotateLeft() {
var xrot = camScript.GetXRot();

var nrot = FindClosestAngle(xrot);

if(nrot > xrot || nrot == xrot) {
camScript.StartCoroutine_Auto(camScript.AndroidRotateX(nrot - 90)); 
}else{
camScript.StartCoroutine_Auto(camScript.AndroidRotateX(nrot)); 
}
}

public virtual  void AndroidRotateRight() {
var xrot = camScript.GetXRot();

var nrot = FindClosestAngle(xrot);

if(nrot < xrot || nrot == xrot) {
camScript.StartCoroutine_Auto(camScript.AndroidRotateX(nrot + 90)); 
}else{
camScript.StartCoroutine_Auto(camScript.AndroidRotateX(nrot)); 
}
}

public virtual  void RotateUp() {
var yrot = camScript.GetYRot();
var xrot = camScript.GetXRot();

var nrot = FindClosestAngle(yrot);
// The horizontal angle is also snapped and passed to RotateY, so the tilt leaves the camera on a
// 90-degree step.
float nxrot = FindClosestAngle(xrot);

if(nrot > yrot || nrot == yrot) {
camScript.StartCoroutine_Auto(camScript.RotateY(nrot - 90, nxrot));
}else{
camScript.StartCoroutine_Auto(camScript.RotateY(nrot, nxrot));
}
}

public virtual  void RotateDown() {
var yrot = camScript.GetYRot();
var xrot = camScript.GetXRot();

var nrot = FindClosestAngle(yrot);
float nxrot = FindClosestAngle(xrot);

if(nrot < yrot || nrot == yrot) {
camScript.StartCoroutine_Auto(camScript.RotateY(nrot + 90, nxrot));
}else{
camScript.StartCoroutine_Auto(camScript.RotateY(nrot, nxrot));
}
}

public virtual  int FindClosestAngle(float angle) {
// Mathf.RoundToInt rounds halves to even, so 45 gives 0 while 135 gives 180.
return 90 * Mathf.RoundToInt(angle / 90);
}
}
