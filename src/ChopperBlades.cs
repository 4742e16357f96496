using UnityEngine;

public class ChopperBlades : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins at 1200 degrees per second around the local up axis.
		transform.Rotate(Vector3.up * Time.deltaTime * 1200);
	}
}
