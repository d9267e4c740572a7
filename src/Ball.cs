/*
 * Runs the ball: it serves it, keeps its speed near cSpeed, scores goals and runs the end-of-match
 * panel. Update moves and nudges the ball each frame. When the ball leaves the field it awards a
 * point, centres the enemy paddle and serves the ball again. The static scores are shared with
 * other scripts. OnGUI checks the scores; once either side reaches 10 it freezes time and offers a
 * replay or a return to the main menu. The menu choice goes through Switcher, which starts the
 * fade before the level loads.
 */
using System;
using UnityEngine;

[Serializable]
public class Ball : MonoBehaviour
{
	public float cSpeed;
	public float sFactor;
	public GameObject player;
	public GameObject enemy;
	public string status;
	public GUISkin guiskin;
	/// <summary>
	/// Scene index that Switcher loads. The Main Menu button sets it to 0.
	/// </summary>
	public int LN;
	[NonSerialized]
	public static int playerScore;
	[NonSerialized]
	public static int enemyScore;
	[NonSerialized]
	public static int Xps;
	[NonSerialized]
	public static int Xes;
	public AudioClip clickaudio;
	public AudioClip colsound1;
	public AudioClip colsound2;
	public AudioClip Xessound;
	public AudioClip Xpssound;
	
	public Ball()
	{
		cSpeed = 10f;
		sFactor = 1f;
		status = string.Empty;
	}
	
	/// <summary>
	/// Sets FadeIN.enb so the overlay starts fading in, then loads scene LN half a second later.
	/// WaitForSeconds counts scaled time, so timeScale must be back at 1 before this starts.
	/// </summary>
	public virtual System.Collections.IEnumerator Switcher()
	{
		FadeIN.enb = 1;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(LN);
	}
	
	public virtual void Start()
	{
		// Counters reset here as well as on replay, so a freshly loaded level starts at 0-0.
		Xps = 0;
		Xes = 0;
		enemyScore = 0;
		playerScore = 0;
		Vector3 position = transform.position;
		position.x = 0f;
		transform.position = position;
		position = transform.position;
		position.y = -3f;
		transform.position = position;
		rigidbody.AddForce(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0f, 1f), 0f);
	}
	
	public virtual void OnCollisionEnter(Collision Col)
	{
		if (Col.gameObject.name == "Player" || Col.gameObject.name == "Enemy")
		{
			audio.PlayOneShot(colsound1, Buttons.slider);
		}
		if (Col.gameObject.name == "Wall right" || Col.gameObject.name == "Wall left")
		{
			audio.PlayOneShot(colsound2, Buttons.slider);
		}
	}
	
	public virtual void Update()
	{
		Vector3 velocity = rigidbody.velocity;
		Vector3 targetVelocity = velocity.normalized * cSpeed;
		// Pulls the speed toward cSpeed without changing direction. For example, at speed 5 with a
		// deltaTime of 0.02 and sFactor 1, the speed becomes 5.1.
		rigidbody.velocity = Vector3.Lerp(velocity, targetVelocity, Time.deltaTime * sFactor);
		rigidbody.AddForce(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0f, 1f), 0f);
		rigidbody.AddTorque(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f));
		Vector3 position;
		Vector3 enemyPosition;
		// The top edge or either side wall means the player scores. The ball is re-served from y=3
		// with a downward push.
		if (transform.position.y >= 3.6f || transform.position.x > 3 || !(transform.position.x >= -3))
		{
			position = transform.position;
			position.x = 0f;
			transform.position = position;
			position = transform.position;
			position.y = 3f;
			transform.position = position;
			enemyPosition = enemy.transform.position;
			enemyPosition.x = 0f;
			enemy.transform.position = enemyPosition;
			rigidbody.velocity = new Vector3(0f, 0f, 0f);
			rigidbody.AddForce(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0f, -1f), 0f);
			playerScore++;
			Xps++;
			audio.PlayOneShot(Xpssound, Buttons.slider);
		}
		// Only a ball at or below y=-3.6 gets past this point. That is the enemy's goal, and the
		// ball is re-served from y=-3 upward.
		if (transform.position.y > -3.6f)
		{
			return;
		}
		position = transform.position;
		position.x = 0f;
		transform.position = position;
		position = transform.position;
		position.y = -3f;
		transform.position = position;
		enemyPosition = enemy.transform.position;
		enemyPosition.x = 0f;
		enemy.transform.position = enemyPosition;
		rigidbody.velocity = new Vector3(0f, 0f, 0f);
		rigidbody.AddForce(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0f, 1f), 0f);
		enemyScore++;
		Xes++;
		audio.PlayOneShot(Xessound, Buttons.slider);
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = guiskin;
		GUI.skin.button.fontSize = Screen.height / 30;
		GUI.skin.box.fontSize = Screen.height / 30;
		if (enemyScore == 10)
		{
			status = "You are loser :(";
		}
		if (playerScore == 10)
		{
			status = "You are winner :)";
		}
		// The match-over branch runs again on every OnGUI call while a counter sits at 10, so the
		// freeze and the centring repeat each pass.
		if (Xes != 10 && Xps != 10)
		{
			return;
		}
		rigidbody.velocity = new Vector3(0f, 0f, 0f);
		PauseButton.ended = 1;
		Vector3 position = transform.position;
		position.x = 0f;
		transform.position = position;
		position = transform.position;
		position.y = 0f;
		transform.position = position;
		// A timeScale of 0 stops the physics and time-based movement while the result is shown.
		Time.timeScale = 0f;
		Vector3 paddlePosition = player.transform.position;
		paddlePosition.x = 0f;
		player.transform.position = paddlePosition;
		paddlePosition = enemy.transform.position;
		paddlePosition.x = 0f;
		enemy.transform.position = paddlePosition;
		GUI.Box(new Rect(Screen.width / 4 - 20, Screen.height / 3.55f, Screen.width / 2 + 40, Screen.height / 4.5f), status);
		// Resets every counter and restores time, then serves from the player's end like Start.
		if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 - Screen.height / 19 - Screen.height / 19 - 20, Screen.width / 2, Screen.height / 19), "Play again"))
		{
			audio.PlayOneShot(clickaudio, PMB.PMBSlider);
			Xps = 0;
			Xes = 0;
			enemyScore = 0;
			playerScore = 0;
			Time.timeScale = 1f;
			PauseButton.ended = 0;
			position = transform.position;
			position.x = 0f;
			transform.position = position;
			position = transform.position;
			position.y = -3f;
			transform.position = position;
			rigidbody.AddForce(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0f, 1f), 0f);
		}
		if (!GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 - Screen.height / 19 - 10, Screen.width / 2, Screen.height / 19), "Main Menu"))
		{
			return;
		}
		audio.PlayOneShot(clickaudio, PMB.PMBSlider);
		LN = 0;
		rigidbody.isKinematic = false;
		Time.timeScale = 1f;
		PauseButton.time = 1;
		Xps = 0;
		Xes = 0;
		PauseButton.ended = 0;
		// Runs only after timeScale is set to 1 above, so the half-second wait can finish.
		StartCoroutine_Auto(Switcher());
	}
}
