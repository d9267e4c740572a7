/*
 * Draws a full-screen texture whose alpha climbs by 5 per second once enb is 1, reaching opaque
 * after about 0.2 seconds. While it climbs, the ball is made kinematic and the game is marked
 * ended.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeIN : MonoBehaviour
{
	public float alfa;
	[NonSerialized]
	public static int enb;
	public Texture2D Tex;
	public GameObject ball;
	
	public virtual void Start()
	{
		enb = 0;
	}
	
	public virtual void Update()
	{
		if (enb != 1)
		{
			return;
		}
		ball.rigidbody.isKinematic = true;
		PauseButton.ended = 1;
		alfa += Time.deltaTime * 5f;
		if (!(alfa <= 1f))
		{
			alfa = 1f;
		}
	}
	
	public virtual void OnGUI()
	{
		// Depth 0 draws on top of the menu, which uses depth 1.
		GUI.depth = 0;
		Color color = GUI.color;
		color.a = alfa;
		GUI.color = color;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Tex, ScaleMode.StretchToFill, true, 0f);
	}
}
