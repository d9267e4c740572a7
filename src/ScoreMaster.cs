/*
 * Shows the player's score in a GUIText sized to a sixth of the screen width, and hides it while
 * TAP4PLAY.bgn is 1.
 */
using UnityEngine;

public class ScoreMaster : MonoBehaviour
{

	public  GUIText Score;
	void Start () 
	{
	}

	void Update ()
	{	
	}
	
	void OnGUI ()
	{

	
	if(TAP4PLAY.bgn == 1) 
	{
		Score.enabled = false;
	}
	else
	{
		Score.enabled = true;
	}
	
	Score.text = "" + MasterBall.playerScore;
	Score.fontSize = Screen.width/6;
	}
}
