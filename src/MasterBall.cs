/*
 * Runs the ball and the round: each frame it eases the rigidbody's speed toward a fixed value,
 * adds random force and spin, and checks whether the ball has left the field. Leaving at the top
 * or sides scores for the player and serves downward from y=3, while dropping below y=-3.6 scores
 * for the enemy and serves upward from y=-3. The static scores and record are read by Save and
 * ScoreMaster. Once enemyScore reaches 1, OnGUI freezes time, sets PauseButton.ended to hide the
 * pause button, and shows the end-of-round menu.
 */
using UnityEngine;
using System.Collections;

public class MasterBall : MonoBehaviour
{

	/// <summary>
	/// cSpeed is the speed the ball is pulled toward; sFactor scales how fast that pull acts.
	/// </summary>
	public float cSpeed = 10f;
	public float sFactor = 1f;
	public GameObject player;
	public GameObject enemy;
	
	/// <summary>
	/// 0 shows the end-of-round menu (only once enemyScore is 1); 1 shows the best-score box.
	/// </summary>
	public int window;
	public GUISkin guiskin;
	
	/// <summary>
	/// Static so other scripts read the same values; record only rises, in Update.
	/// </summary>
	[System.NonSerialized]
	public static int record;
	[System.NonSerialized]
	public static int playerScore;
	[System.NonSerialized]
	public static int enemyScore;
	
	/// <summary>
	/// Xps and Xes rise with playerScore and enemyScore but are reset only in Start, not by Play
	/// again.
	/// </summary>
	public int Xps;
	public int Xes;
	/// <summary>
	/// Scene index that Switcher loads; Main Menu sets it to 0.
	/// </summary>
	public int LN;
	
	public AudioClip clickaudio;
	public AudioClip colsound1;
	public AudioClip colsound2;
	public AudioClip Xessound;
	public AudioClip Xpssound;
	
	
	/// <summary>
	/// WaitForSeconds runs on scaled time, so callers restore Time.timeScale to 1 first or the load
	/// would never happen.
	/// </summary>
	IEnumerator Switcher()
    {	
		FadeIN.enb = 1;
        yield return new WaitForSeconds (0.5f);      
        Application.LoadLevel (LN);
	}
	
	void Start ()
	{
		Xps=0;
		Xes=0;
		playerScore=0; 
		enemyScore=0;
		// position is read as a copy, so each axis is written back before the next read.
		Vector3 ballPos = transform.position;
		ballPos.x = 0;
		transform.position = ballPos;
		ballPos = transform.position;
		ballPos.y = -3;
		transform.position = ballPos;
		// Serve: x force in [-0.8, 0.8], y in [0, 1], so never downward.
		rigidbody.AddForce(Random.Range(-0.8f, 0.8f), Random.Range(0, 1f), 0);
	}
	
	void OnCollisionEnter (Collision Col)
    {
        if(Col.gameObject.name == "Player" ||Col.gameObject.name == "Enemy") 
		audio.PlayOneShot(colsound1, Buttons.slider);
		
		if(Col.gameObject.name == "Wall right"|| Col.gameObject.name == "Wall left" ) 
		audio.PlayOneShot(colsound2, Buttons.slider);
    }
	
	void Update ()
	{
		Vector3 velocity;
		Vector3 targetVelocity;
		velocity = rigidbody.velocity;
		// Example: at speed 4 with cSpeed 10, sFactor 1 and deltaTime 0.02, speed moves 2% of the
		// gap, to 4.12. A stopped ball has a zero target.
		targetVelocity = velocity.normalized * cSpeed;
		rigidbody.velocity = Vector3.Lerp(velocity, targetVelocity, Time.deltaTime * sFactor);
		// Random nudges every frame; y is never negative, so the drift is upward.
		rigidbody.AddForce(Random.Range(-0.8f, 0.8f), Random.Range(0, 1f), 0);
		rigidbody.AddTorque(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f));
		//////score//////
		if(transform.position.y >= 3.6f || transform.position.x > 3|| transform.position.x < -3)
		{
			Vector3 ballPos = transform.position;
			ballPos.x = 0;
			transform.position = ballPos;
			ballPos = transform.position;
			ballPos.y = 3;
			transform.position = ballPos;
			//////Enemy default//////
			Vector3 enemyPos = enemy.transform.position;
			enemyPos.x = 0;
			enemy.transform.position = enemyPos;
			++playerScore;
			++Xps;
			rigidbody.velocity = new Vector3(0,0,0);
			// Serve toward the player: y force in [-1, 0].
			rigidbody.AddForce(Random.Range(-0.8f, 0.8f), Random.Range(0, -1f), 0);
			//////scorte////
			audio.PlayOneShot(Xpssound, Buttons.slider);
		}
		
		// Ball passed the player's end, which counts as a miss.
		if(transform.position.y <= -3.6f) 
		{
			Vector3 ballPos = transform.position;
			ballPos.x = 0;
			transform.position = ballPos;
			ballPos = transform.position;
			ballPos.y = -3;
			transform.position = ballPos;
			//////Enemy default//////
			Vector3 enemyPos = enemy.transform.position;
			enemyPos.x = 0;
			enemy.transform.position = enemyPos;
			++enemyScore;
			++Xes;
			rigidbody.velocity = new Vector3(0,0,0);
			rigidbody.AddForce(Random.Range(-0.8f, 0.8f), Random.Range(0, 1f), 0);
			//////scorte////
			audio.PlayOneShot(Xessound, Buttons.slider);
			
		}
		//////save recrd//////
		if (playerScore > record) 
		record = playerScore;   
	}
	
		void OnGUI ()
	{
		GUI.skin = guiskin;
		// Example: a 720-pixel screen gives 24-point text.
		GUI.skin.button.fontSize = (Screen.height/30);
		GUI.skin.box.fontSize = (Screen.height/30);
// A single miss ends the round.
if(window == 0 && enemyScore == 1)
{
		rigidbody.velocity = new Vector3(0,0,0);
		// Hides the pause button while this menu is shown.
		PauseButton.ended =1;
	Vector3 ballPos = transform.position;
	ballPos.x = 0;
	transform.position = ballPos;
	ballPos = transform.position;
	ballPos.y = 0;
	transform.position = ballPos;
	Time.timeScale = 0;
	Vector3 playerPos = player.transform.position;
	playerPos.x = 0;
	player.transform.position = playerPos;
	Vector3 enemyPos = enemy.transform.position;
	enemyPos.x = 0;
	enemy.transform.position = enemyPos;
	GUI.Box (new Rect(Screen.width/4-20,Screen.height/3.55f,Screen.width/2+40,Screen.height/3.45f),"Your score: "+playerScore);
		// Buttons stack upward from mid-screen: Main Menu at h/2, Best Score one height plus 10
		// above it, Play again two heights plus 20 above it.
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2 - Screen.height/19 - Screen.height/19 -20,Screen.width/2,Screen.height/19),"Play again"))
			{
				audio.PlayOneShot(clickaudio, MasterPMB.PMBSlider);
				// Scores go to 0 first, which closes this menu on the next GUI pass.
				enemyScore =0;
				playerScore =0;
				Time.timeScale=1;
				PauseButton.ended=0;
	ballPos = transform.position;
	ballPos.x = 0;
	transform.position = ballPos;
	ballPos = transform.position;
	ballPos.y = -3;
	transform.position = ballPos;
	rigidbody.AddForce(Random.Range(-0.8f, 0.8f), Random.Range(0, 1f), 0);
			}
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2 - Screen.height/19 -10,Screen.width/2,Screen.height/19),"Best Score"))
			{
				audio.PlayOneShot(clickaudio, MasterPMB.PMBSlider);
				window=1;
			}
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2,Screen.width/2,Screen.height/19),"Main Menu"))
			{
				audio.PlayOneShot(clickaudio, MasterPMB.PMBSlider);
				LN=0;
				Time.timeScale=1;
				// Marks the game as unpaused so the pause menu does not draw.
				PauseButton.time =1;
				enemyScore =0;
				PauseButton.ended=0;
				StartCoroutine(Switcher());
			}
}
		if(window == 1)
		{
		// Time stays frozen; Back returns to window 0, and the end menu shows again because
		// enemyScore is still 1.
		Time.timeScale = 0;
			GUI.Box (new Rect(Screen.width/4-20,Screen.height/3.55f,Screen.width/2+40,Screen.height/3.45f),"Best score: "+record);
		if(GUI.Button(new Rect(Screen.width/4,Screen.height/2,Screen.width/2,Screen.height/19),"Back"))
			{
				audio.PlayOneShot(clickaudio, MasterPMB.PMBSlider);
				window=0;
			}
		}



	}
}
