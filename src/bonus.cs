using UnityEngine;

public class bonus : MonoBehaviour { 

	 
	
	private Vector3 target; 
	
	private int speed = 50; 
	
	
	// Use this for initialization
	void Start () {  
		target = transform.position; 
		target.z = -16; 
	
	}
	
	// Update is called once per frame
	void Update () {		
		transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		if(transform.position == target) { 
			// Scores 100 when the bonus passes without being collected.
			PlayerMovement.score += 100; 
			Destroy(gameObject); 
		} 
	} 
} 
