/*
 * Draws the main menu and its sub-panels according to window, plays a click sound at the shared
 * volume, and loads the chosen level through a fading coroutine. Volume is the static slider,
 * which is pushed into PMB and MasterPMB while the volume panel is open. A mode choice sets LN,
 * then Switcher sets FadeIN.enb, waits half a second and loads that scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Buttons : MonoBehaviour
{
	/// <summary>
	/// Selects the panel: 0 is the main menu, 1 volume, 2 the games list and 3 the mode choice.
	/// </summary>
	public int window;
	public GUISkin guiskin;
	public AudioClip clickaudio;
	[NonSerialized]
	public static int fade;
	public int LN;
	[NonSerialized]
	public static float slider = 1f;
	public Texture2D Texture111;
	
	public virtual void Start()
	{
		fade = 0;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual System.Collections.IEnumerator Switcher()
	{
		FadeIN.enb = 1;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(LN);
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = 1;
		GUI.skin = guiskin;
		// Sizes follow screen height. At 1080 pixels they come to 36.
		GUI.skin.button.fontSize = Screen.height / 30;
		GUI.skin.box.fontSize = Screen.height / 30;
		GUI.skin.horizontalSlider.fixedHeight = Screen.height / 30;
		GUI.skin.horizontalSliderThumb.fixedHeight = Screen.height / 30;
		GUI.skin.horizontalSliderThumb.fixedWidth = Screen.height / 30;
		if (window == 0)
		{
			GUI.Box(new Rect(Screen.width / 4 - 20, Screen.height / 3.55f, Screen.width / 2 + 40, Screen.height / 2.8f), "Main Menu");
			// Uses integer arithmetic. At a height of 1080, 1080/19 is 56, so this button's top is
			// 540-56-56-20=408.
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 - Screen.height / 19 - Screen.height / 19 - 20, Screen.width / 2, Screen.height / 19), "Play"))
			{
				audio.PlayOneShot(clickaudio, slider);
				window = 3;
			}
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 - Screen.height / 19 - 10, Screen.width / 2, Screen.height / 19), "Options"))
			{
				audio.PlayOneShot(clickaudio, slider);
				window = 1;
			}
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 19), "Other Games"))
			{
				audio.PlayOneShot(clickaudio, slider);
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Melrator+Privinix");
			}
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 + Screen.height / 19 + 10, Screen.width / 2, Screen.height / 19), "Quit"))
			{
				audio.PlayOneShot(clickaudio, slider);
				Application.Quit();
			}
		}
		if (window == 1)
		{
			GUI.Box(new Rect(Screen.width / 4 - 20, Screen.height / 3.55f, Screen.width / 2 + 40, Screen.height / 2.8f), "Volume");
			// A fixed 20-pixel height, unlike the other controls.
			slider = GUI.HorizontalSlider(new Rect(Screen.width / 4, Screen.height / 2.5f, Screen.width / 2, 20f), slider, 0f, 1f);
			// Copied on every frame this panel draws, so the other scripts follow the slider live.
			PMB.PMBSlider = slider;
			MasterPMB.PMBSlider = slider;
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 + Screen.height / 19 + 10, Screen.width / 2, Screen.height / 19), "Back"))
			{
				audio.PlayOneShot(clickaudio, slider);
				window = 0;
			}
		}
		if (window == 2)
		{
			GUI.Box(new Rect(Screen.width / 4 - 20, Screen.height / 3.55f, Screen.width / 2 + 40, Screen.height / 2.8f), "More Games Soon!");
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2.8f, Screen.width / 2, Screen.height / 5.9f), "Space Junk Escape"))
			{
				audio.PlayOneShot(clickaudio, slider);
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.MelratorPrivinix.SpaceJunkEscape");
			}
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 4.5f), Texture111, ScaleMode.StretchToFill, true, 0f);
			if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 + Screen.height / 19 + 10, Screen.width / 2, Screen.height / 19), "Back"))
			{
				audio.PlayOneShot(clickaudio, slider);
				window = 0;
			}
		}
		// The panels are separate ifs, so a Play click that sets window to 3 draws the mode panel
		// in the same pass.
		if (window != 3)
		{
			return;
		}
		GUI.Box(new Rect(Screen.width / 4 - 20, Screen.height / 3.55f, Screen.width / 2 + 40, Screen.height / 3.45f), "Choose a Game");
		if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 - Screen.height / 19 - Screen.height / 19 - 20, Screen.width / 2, Screen.height / 19), "Simple"))
		{
			audio.PlayOneShot(clickaudio, slider);
			// Scene index 1 is Simple and 2 is Master.
			LN = 1;
			StartCoroutine_Auto(Switcher());
		}
		if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 - Screen.height / 19 - 10, Screen.width / 2, Screen.height / 19), "Master"))
		{
			audio.PlayOneShot(clickaudio, slider);
			LN = 2;
			StartCoroutine_Auto(Switcher());
		}
		if (!GUI.Button(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 19), "Back"))
		{
			return;
		}
		audio.PlayOneShot(clickaudio, slider);
		window = 0;
	}
}
