using UnityEngine;

public class Missile : MonoBehaviour {  
	  
	private Vector3 target; 
	
	private int speed = 60; 
	
	
	// Use this for initialization
	void Start () {  
		target = transform.position; 
		target.z = -16; 
	
	}
	
	// Update is called once per frame
	void Update () {		
		transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		// Reaching z = -16 means the missile went past the player, which scores 100.
		if(transform.position == target) { 
			PlayerMovement.score += 100; 
			Destroy(gameObject); 
		} 
	} 
} 
