/*
 * Draws a full-screen texture that starts opaque and loses 5 alpha per second. It is clear after
 * about 0.2 seconds and stays at 0.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeOUT : MonoBehaviour
{
	public float alfa;
	public Texture2D Tex;
	
	public FadeOUT()
	{
		alfa = 1f;
	}
	
	public virtual void Update()
	{
		alfa -= Time.deltaTime * 5f;
		if (!(alfa >= 0f))
		{
			alfa = 0f;
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = 0;
		Color color = GUI.color;
		color.a = alfa;
		GUI.color = color;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Tex, ScaleMode.StretchToFill, true, 0f);
	}
}
