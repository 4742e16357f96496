using UnityEngine;

/// <summary>
/// Has empty lifecycle methods, so attaching it gives no behaviour.
/// </summary>
public class AddScores : MonoBehaviour {
	   

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}  
	
	 
} 
