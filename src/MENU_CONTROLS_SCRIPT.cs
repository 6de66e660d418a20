/*
 * An empty component whose Start and Update hooks do nothing.
 */
using UnityEngine;

using System;using System.Linq;using System.Text;using System.Collections;using System.Collections.Generic;public class MENU_CONTROLS_SCRIPT : MonoBehaviour
{

	public virtual void  Start (){}
	
	public virtual void  Update (){}
}
