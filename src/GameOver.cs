/*
 * Resets Player's shared distance, health and target flag when the scene starts. It then draws a
 * replay button that reloads the scene numbered by ParseScript.level, and two images drawn as
 * buttons with empty bodies.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	public Texture replay;
	public Texture gameover;
	public Texture bar2;
	// Use this for initialization
	void Start () {
		Player.distanceFallen = 0;
		Player.health = 3;
		Player.targetSpawned = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI() 
	{
		// RepeatButton returns true on every frame the press is held.
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6,Screen.width/2,Screen.height/6), replay , GUIStyle.none)) {
			Application.LoadLevel(ParseScript.level);
		}
		if (GUI.Button(new Rect(4 , 20 ,1000 ,500), gameover , GUIStyle.none)) {
		}
		if (GUI.Button(new Rect(0,Screen.height - 450,600,300), bar2 , GUIStyle.none)) {
		}
	}

} 
