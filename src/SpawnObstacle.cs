/*
 * While Player.health is positive, counts down one per frame. At zero it instantiates a random one
 * of the five obstacle prefabs at z 200, with x from -20 to 19. The first spawn comes after 100
 * frames and each later one after 50.
 */
using UnityEngine;

public class SpawnObstacle : MonoBehaviour {
     	   
	private int timer;
	
	public GameObject[] obstacles = new GameObject[5]; 
	
	
	// Use this for initialization
	void Start () {
		timer = 100;
	}
	
	// Update is called once per frame
	void Update () {		
		if (Player.health > 0) {
			timer--;
			if (timer <= 0) { 
				Spawnobstacle();
			}  
		}
	}
	
	void Spawnobstacle() {
		int randomObstacle = Random.Range(0, 5); 
		float randomSpawn = Random.Range(-20,20); 
		obstacles[randomObstacle].transform.position = new Vector3(randomSpawn, 0 , 200);
		Instantiate(obstacles[randomObstacle]);
		timer = 50;	
	}
	
	
} 
