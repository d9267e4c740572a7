/*
 * Draws a pause menu while PauseButton.time is 0. window picks the page: 0 is the main pause page,
 * 1 is volume and 2 is info. Its volume slider stores to this class's own static PMBSlider, not
 * MasterPMB's, and also copies the value into Buttons.slider for gameplay sounds. Main Menu sets
 * time back to 1, clears the paused flag, then fades and loads scene LN.
 */
using UnityEngine;
using System.Collections;

public class PMB : MonoBehaviour
{

	public GUISkin guiskin;


	public int window;
	public int LN;
	
	
	public AudioClip clickaudio;
	
	
	
	[System.NonSerialized]
	public static float PMBSlider =1;
        
	void Start ()
	{
	}
	
	
	/// <summary>
	/// Starts the fade, waits half a second on scaled time, then loads scene LN.
	/// </summary>
	IEnumerator Switcher()
    {	
		FadeIN.enb = 1;
        yield return new WaitForSeconds (0.5f);      
        Application.LoadLevel (LN);
	}
	
	void OnGUI ()
	{
		
		GUI.skin = guiskin;
		GUI.skin.button.fontSize = (Screen.height/30);
		
		GUI.skin.box.fontSize = (Screen.height/30);
// Drawn only while the game is paused.
if(PauseButton.time == 0)
{
		if(window == 0)
		{
		
		///Категория: Главная меню(Пауза)--Окно: Для начала////

			/////Показ текста /////
			
            GUI.Box (new Rect(Screen.width/4-20,Screen.height/3.55f,Screen.width/2+40,Screen.height/3.45f),"Pause");
			
			/////Кнопка для открытия нового окна/////
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2 - Screen.height/19 - Screen.height/19 -20,Screen.width/2,Screen.height/19),"Options"))
			{
				audio.PlayOneShot(clickaudio, PMBSlider);
				window=1;
			}
			
			/////Кнопка для открытия нового окна/////
	
			if(GUI.Button(new Rect(Screen.width/4,Screen.height/2 - Screen.height/19 -10,Screen.width/2,Screen.height/19),"Info"))
			{
				audio.PlayOneShot(clickaudio, PMBSlider);
				window=2;
			}
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2,Screen.width/2,Screen.height/19),"Main Menu"))
			{
				audio.PlayOneShot(clickaudio, PMBSlider);
				LN=0;
				// Needed before Switcher, whose wait stalls while time is frozen.
				Time.timeScale =1;
				PauseButton.time =1;
				StartCoroutine(Switcher());
			}
				
		///Категория: Главная меню(Пауза)--Окно: Для начала////
		}
		
		
		
		///Окно: Звук////
		
		
		if(window == 1)
		{
		
			/////Показ текста /////
			
            GUI.Box (new Rect(Screen.width/4-20,Screen.height/3.55f,Screen.width/2+40,Screen.height/3.45f),"Volume");
			
			/////Полоска плавного регулировки звука (  0 - выкл  )    (  1 - вкл  )/////

			 PMBSlider = GUI.HorizontalSlider (new Rect(Screen.width/4,Screen.height/2.5f,Screen.width/2,20),PMBSlider, 0, 1);
			 
			/////Передача значения громкости/////
			Buttons.slider = PMBSlider;
			
			/////Кнопка для закрытия окна/////
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2,Screen.width/2,Screen.height/19),"Back"))
			{
				audio.PlayOneShot(clickaudio, PMBSlider);
				window=0;
			}
			
		///Окно: Звук////
		}
		
		
		///Окно: ИНФО////
		
		if(window == 2)
		{
			/////Показ текста /////
			
            GUI.Box (new Rect(Screen.width/4-20,Screen.height/3.55f,Screen.width/2+40,Screen.height/3.45f),"Info");
			
			/////Кнопка для закрытия окна/////
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2,Screen.width/2,Screen.height/19),"Back"))
			{
				audio.PlayOneShot(clickaudio,PMBSlider);
				window=0;
			}
			
		///Окно: ИНФО////
		}
}
	}
}
