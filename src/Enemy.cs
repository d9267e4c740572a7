/*
 * Moves the paddle along x toward the ball's x at speed units per second, then clamps it to the
 * range from -2.3 to 2.3.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemy : MonoBehaviour
{
	public int speed;
	public GameObject Ball;
	
	public Enemy()
	{
		speed = 8;
	}
	
	public virtual void Update()
	{
		// When the x values are equal, neither branch moves the paddle.
		if (!(Ball.transform.position.x <= transform.position.x))
		{
			transform.Translate(new Vector3(speed, 0f, 0f) * Time.deltaTime);
		}
		if (!(Ball.transform.position.x >= transform.position.x))
		{
			transform.Translate(new Vector3(-speed, 0f, 0f) * Time.deltaTime);
		}
		Vector3 position;
		if (!(transform.position.x <= 2.3f))
		{
			position = transform.position;
			position.x = 2.3f;
			transform.position = position;
		}
		if (transform.position.x >= -2.3f)
		{
			return;
		}
		position = transform.position;
		position.x = -2.3f;
		transform.position = position;
	}
}
