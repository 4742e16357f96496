/*
 * Draws the options title image and "Blood On" and "Sound On" labels as buttons with empty bodies.
 * The high score, menu button and working blood toggle on this scene are drawn by ParseScript when
 * the loaded scene is "Options".
 */
using UnityEngine;

public class Options : MonoBehaviour {
	public GUIStyle myStyle;
	public Texture Opt;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI() {
		if (GUI.Button(new Rect((Screen.width-(Screen.width/4)*4),(Screen.height/20)*1,Screen.width/2,Screen.height/2), Opt , GUIStyle.none)) {
		}
		if (GUI.Button(new Rect((Screen.width-(Screen.width/20)*19),(Screen.height/10)*4,Screen.width/2,Screen.height/2),"Blood On", myStyle)) {
		}
		if(GUI.Button(new Rect((Screen.width-(Screen.width/20)*19),(Screen.height/10)*6,Screen.width/2,Screen.height/2),"Sound On", myStyle)) {
		}
	}
} 
