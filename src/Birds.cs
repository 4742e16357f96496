/*
 * Each physics step, moves the object toward z -16 at a random x, then adds 100 to
 * PlayerMovement.score and destroys it on arrival.
 */
using UnityEngine;

public class Birds : MonoBehaviour {
	
	private Vector3 target;
	
	private float targetX;
	
	private int speed = 30; 
	
	
	// Use this for initialization
	void Start () { 
		// The integer overload of Random.Range picks a whole number from -20 to 19.
		targetX = Random.Range(-20, 20); 
		target = transform.position; 
		target.z = -16; 
		target.x = targetX; 
	
	}
	
	void FixedUpdate() {
		transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		if(transform.position == target) { 
			PlayerMovement.score += 100;  
			Destroy(gameObject); 
		}
	}
		
	
	// Update is called once per frame
	void Update ()	{
	}
} 
