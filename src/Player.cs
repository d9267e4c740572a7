/*
 * Moves the paddle sideways on the LEFT and RIGHT buttons and keeps it between x = -2.3 and 2.3.
 */
using UnityEngine;

public class Player : MonoBehaviour
{       
	public int speed = 1;
	
	void Update ()
	{	
		if (Input.GetButton("LEFT"))
		transform.Translate (new Vector3 (-speed, 0, 0) * Time.deltaTime*1.5f);
		
		if (Input.GetButton("RIGHT"))
		transform.Translate (new Vector3 (speed, 0, 0) * Time.deltaTime*1.5f);
		
		// Clamped after moving, so the paddle never stays past the edge.
		if(transform.position.x>2.3f){
		Vector3 pos = transform.position;
		pos.x = 2.3f;
		transform.position = pos;
	}
		if(transform.position.x<-2.3f){
		Vector3 pos = transform.position;
		pos.x = -2.3f;
		transform.position = pos;
		}
	}
}
