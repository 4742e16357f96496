using UnityEngine;

public class Floor : MonoBehaviour {
	

	
	private Vector3 target; 
	
	private int speed = 50; 
	
	
	// Use this for initialization
	void Start () {  
		target = transform.position; 
		target.z = -16; 
	
	}
	
	// Update is called once per frame
	void Update () {	
		// The floor moves up only after the target board has spawned, so falling past the target
		// reaches the floor.
		if (Player.targetSpawned) { 
			transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		} 
		// Reaching z = -16 means the floor went past without touching the player.
		if(transform.position == target) { 
			Destroy(gameObject); 
			Debug.Log("Missed Target"); 
		} 
	} 
} 
