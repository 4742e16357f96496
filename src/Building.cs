/*
 * Once Player.health is zero or below, each frame widens the object in x and z by 0.01 until x
 * scale reaches 23, moves it toward z -16 at 50 units per second, and destroys it on arrival.
 */
using UnityEngine;

public class Building : MonoBehaviour {
	
	private Vector3 target;
	
	private int speed = 50; 
	
	
	// Use this for initialization
	void Start () {  
		target = transform.position; 
		target.z = -16; 
	
	}
	
	// Update is called once per frame
	void Update () {	
		if (Player.health <= 0) { 
			if (transform.localScale.x < 23) {
				transform.localScale += new Vector3(0.01f,0.0f,0.01f);   
			}
			transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		} 
		if(transform.position == target) { 
			Destroy(gameObject); 
		} 
	} 
} 
