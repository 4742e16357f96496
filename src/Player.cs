/*
 * Drives the falling player. Update grows distanceFallen by fallSpeed times frame time and
 * publishes it to ParseScript.score, tripled after touching a Target. Trigger contacts, told apart
 * by tag, cost or restore health, add 10 bonus distance, or load Game Over on Floor. Once health
 * reaches zero, a target is spawned. The static health, distanceFallen and targetSpawned are read
 * by spawners, movers, ParseScript and GameOver.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	
	public static int health;
	public static int bloodDisabled;
	public GameObject bloodParticle;
	public GameObject bonusParticle;
	public GameObject target;
	public static bool targetSpawned;
	private bool hitTarget;
	public GUIStyle myStyle;
	private int scoreInt;
	public static float distanceFallen;
	private float fallSpeed;
	public static float goalDistance;
	public AudioClip firework;
	
	// Use this for initialization
	void Start () {
		goalDistance = 1000;
		health = 3;
		fallSpeed = 10.0f;
		distanceFallen = 0;
		bloodDisabled = ParseScript.bloodDisabled;
	}
	
	// Update is called once per frame
	void Update () {
		// At fallSpeed 10, 2.5 seconds adds 25 and the int cast shows Score : 25; 2.59 seconds
		// also shows 25.
		distanceFallen += fallSpeed * Time.deltaTime;
		scoreInt = (int) distanceFallen;
		if(health <= 0) {
			spawnTarget();
		}
		if (hitTarget) { 
			ParseScript.score = distanceFallen * 3;
		} else {
			ParseScript.score = distanceFallen;
		}
	
	}
	
	void OnTriggerEnter (Collider col) {
		if (col.tag == "Obstacle") {
			this.audio.clip = firework;
			this.audio.Play(); 
			health--;
			Destroy(col.gameObject);
			if (bloodDisabled == 0) {
				spawnBlood();
			}
		}
		if (col.tag == "Target") {
			hitTarget = true;
		}
		if (col.tag == "Floor") {
			kill();
		}
		if (col.tag == "Health") {
			health++;
			Destroy(col.gameObject);
		}
		if (col.tag == "Bonus") {
			distanceFallen += 10;
			bonusParticle.transform.position = transform.position;
			Instantiate(bonusParticle);
		}
	}
	
	void kill() {
		Application.LoadLevel("Game Over");		
	}
	
	void spawnBlood () {
		bloodParticle.transform.position = transform.position;
		Instantiate(bloodParticle);
	}
	
	/// <summary>
	/// The static flag allows one spawn until GameOver.Start clears it, and Instantiate copies the
	/// prefab after its position and scale are set.
	/// </summary>
	void spawnTarget () {
		if(!targetSpawned) {
			int randomSpawn = Random.Range(-15, 15);
			target.transform.position = new Vector3(randomSpawn, 0 , 430);
			target.transform.localScale = new Vector3(0.03f, 0.01f, 0.03f);
			Instantiate(target);
			targetSpawned = true;
		}
	}
	
	void FixedUpdate () {	
		if (health >= 3) {
			health = 3;
		}
	}
	
	void OnGUI() {
		if(GUI.Button(new Rect(10,20,Screen.width - 160,80), "Score : " + scoreInt, myStyle)) {
		}
	}
		
} 
