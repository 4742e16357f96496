using UnityEngine;

public class ringspin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 70 degrees per second about y, independent of frame rate.
		transform.Rotate(Vector3.up * Time.deltaTime * 70);

	}
}
