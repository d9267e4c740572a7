/*
 * Keeps the Player component disabled from scene start, and turns it back on during any frame in
 * which time is frozen.
 */
using System;

[Serializable]
public class Bool : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		((Player)UnityEngine.GameObject.Find("Player").GetComponent(typeof(Player))).enabled = false;
	}
	
	public virtual void Update()
	{
		if (UnityEngine.Time.timeScale == 0f)
		{
			((Player)UnityEngine.GameObject.Find("Player").GetComponent(typeof(Player))).enabled = true;
		}
	}
}
