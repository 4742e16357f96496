using UnityEngine;

public class AddHealth : MonoBehaviour {		   
	
	private Vector3 target; 
	
	private int speed = 50; 
	
	
	// Use this for initialization
	void Start () {  
		target = transform.position; 
		target.z = -16; 
	
	}
	
	// Update is called once per frame
	void Update () {		
		// Pickups disappear once health reaches zero, so none can be collected while the target is
		// showing.
		if (Player.health <= 0) {
			Destroy(gameObject);
		}
		transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		// Passing the player without being collected still gives 100 points.
		if(transform.position == target) { 
			PlayerMovement.score += 100; 
			Destroy(gameObject); 
		} 
	} 
} 
