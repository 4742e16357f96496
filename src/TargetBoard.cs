/*
 * Grows the board's x and z scale by 0.01 per frame until x reaches 2.3, moves it toward z -16 at
 * 50 units per second, and destroys it on arrival.
 */
using UnityEngine;

public class TargetBoard : MonoBehaviour {
	
	private Vector3 target; 
	
	private int speed = 50; 
	
	
	// Use this for initialization
	void Start () { 
		target = transform.position; 
		target.z = -16; 
	
	}
	
	// Update is called once per frame
	void Update () {	
		if (transform.localScale.x < 2.3f) {
			transform.localScale += new Vector3(0.01f,0.0f,0.01f);   
		}
		transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		if(transform.position == target) { 
			Destroy(gameObject); 
		} 
	} 
} 
