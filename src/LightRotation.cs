using UnityEngine;

public class LightRotation : MonoBehaviour {
	public GameObject player;
	private int speed;
		// Use this for initialization
	void Start () {
		// Gives each light a random orbit speed and direction, up to 2000 degrees per second
		// either way.
		speed = Random.Range(-2000 , 2000);
	}
	
	// Update is called once per frame
	void Update () {
		// Looks the player up by tag while unset; if no tagged object exists, player.transform
		// throws.
		if (player == null){
			player = GameObject.FindGameObjectWithTag("Player");
		}
		transform.RotateAround (player.transform.position, Vector3.forward, Time.deltaTime * speed);
	}
}
