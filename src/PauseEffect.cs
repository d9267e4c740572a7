/*
 * Shows this object's renderer while time is frozen or TAP4PLAY.bgn is 1, and hides it while time
 * runs normally.
 */
using UnityEngine;

public class PauseEffect : MonoBehaviour
{
	void Update () 
	{
		if(Time.timeScale == 1)
		{
			renderer.enabled = false;
		}
		if(Time.timeScale == 0 || TAP4PLAY.bgn == 1)
		{
			renderer.enabled = true;
		}
	
	}
}
