using UnityEngine;

public class MoveObstacle : MonoBehaviour {
	
	private Vector3 target; 
	
	private int speed = 30; 
	
	
	// Use this for initialization
	void Start () { 
		target = transform.position; 
		target.z = -16; 
	
	}
	
	// Update is called once per frame
	void Update () {		
		transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		// Dodging an obstacle until it reaches z = -16 gives 100 points.
		if(transform.position == target) { 
			PlayerMovement.score += 100;  
			Destroy(gameObject); 
		} 
	} 
} 
