/*
 * Shows both scores as text. The texts are hidden while TAP4PLAY.bgn is 1, and their font size
 * follows screen width.
 */
using System;
using UnityEngine;

[Serializable]
public class GUISCORE : MonoBehaviour
{
	public GUIText pScore;
	public GUIText eScore;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		Vector3 position;
		if (Ball.playerScore == 10)
		{
			position = pScore.transform.position;
			position.x = 0.5f;
			pScore.transform.position = position;
		}
		if (Ball.enemyScore == 10)
		{
			position = eScore.transform.position;
			position.x = 0.5f;
			eScore.transform.position = position;
		}
		// Both labels are recentred every frame that time runs normally. While time is frozen,
		// only a side that has reached 10 is moved.
		if (Time.timeScale != 1f)
		{
			return;
		}
		position = pScore.transform.position;
		position.x = 0.5f;
		pScore.transform.position = position;
		position = eScore.transform.position;
		position.x = 0.5f;
		eScore.transform.position = position;
	}
	
	public virtual void OnGUI()
	{
		if (TAP4PLAY.bgn == 1)
		{
			pScore.enabled = false;
			eScore.enabled = false;
		}
		else
		{
			pScore.enabled = true;
			eScore.enabled = true;
		}
		pScore.fontSize = Screen.width / 6;
		eScore.fontSize = Screen.width / 6;
		// Adding the score to an empty string turns it into text.
		pScore.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Ball.playerScore);
		eScore.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Ball.enemyScore);
	}
}
