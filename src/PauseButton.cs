/*
 * Draws a square toggle button that pauses or resumes play by setting Time.timeScale and the
 * static time flag (1 running, 0 paused) that the pause menus check. It is hidden while ended is
 * 1, after a round ends, or while TAP4PLAY.bgn is not 0.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour
{
[System.NonSerialized]
	public static int time = 1;
	
	[System.NonSerialized]
	public static int ended;
	
	public GUISkin guiskin;
	
	public AudioClip clickaudio;//// Звук кнпоки//////
        
	void Start ()
	{
		ended = 0;
	}
	
	void OnGUI ()
	{
		GUI.skin = guiskin;
		// Button is a fifth of the screen width on each side.
		GUI.skin.button.fontSize = (Screen.width/5);
		
		// пауза работает не Game Menu
			if(ended == 0)
			{
				if(TAP4PLAY.bgn == 0)
				{
				////Состояние игры и пауза////
				if(GUI.Button(new Rect(Screen.width/15,10,Screen.width/5,Screen.width/5)," "))
				{
					audio.PlayOneShot(clickaudio, Buttons.slider);//// Звук кнпоки//////
							if(time == 1)
							{
								Time.timeScale = 0;
								time = 0;
							}
							else
							{
								Time.timeScale = 1;
								time = 1;
							}
				}
				}
			}
	}
}
