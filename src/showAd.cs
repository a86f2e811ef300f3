/*
 * Draws one fixed-position test button whose label shows only during the GUI pass that registers
 * the click.
 */
using UnityEngine;
using System;

[Serializable]

public class showAd : MonoBehaviour
{
	public showAd ()
	{
	}

	public void  Start ()
	{
	}
	
	public void  Update ()
	{
		
	}
	public void  OnGUI ()
	{

		if( GUI.Button( new Rect(50,50,200,200), "Show Ads") ) 
			GUI.Label(new Rect(0,0,100,100), "click");

		}
	
	
	public void  Main ()
	{}
}
