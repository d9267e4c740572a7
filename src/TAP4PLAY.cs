/*
 * Holds the level until the first tap. At Start it sets bgn ("begin") to 1 and freezes time, which
 * also hands the paddle back through Bool; while bgn is 1 it asks for a tap, and a tap sets bgn to
 * 0 and lets time run again.
 */
using UnityEngine;

public class TAP4PLAY : MonoBehaviour
{
	[System.NonSerialized]
	public static int bgn;
        
	void Start ()
	{
		bgn = 1;
		Time.timeScale = 0;
	}
	
	// Update runs while time is frozen, so the tap is read here.
	void Update ()
	{
		if(bgn == 1 && Input.GetMouseButtonDown(0))
		{
			bgn = 0;
			Time.timeScale = 1;
		}
	}
	
	void OnGUI ()
	{
		if(bgn == 1)
		{
			GUI.Box (new Rect(Screen.width/4-20,Screen.height/3.55f,Screen.width/2+40,Screen.height/3.45f),"Tap to play");
		}
	}
}
