using UnityEngine;

public class bonusb : MonoBehaviour { 

	 
	
	private Vector3 target; 
	
	/// <summary>
	/// At speed 1 this object takes far longer to reach z = -16 than the other movers.
	/// </summary>
	private int speed = 1; 
	
	
	// Use this for initialization
	void Start () {  
		target = transform.position; 
		target.z = -16; 
	
	}
	
	// Update is called once per frame
	void Update () {		
		transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		if(transform.position == target) { 
			PlayerMovement.score += 100; 
			Destroy(gameObject); 
		} 
	} 
} 
