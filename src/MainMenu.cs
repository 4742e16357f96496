/*
 * Draws the main menu with Unity's immediate-mode GUI. Three stacked texture buttons on the right
 * load the "level" scene, load "Options" or quit. The title and credits images are drawn as
 * buttons with empty bodies.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public Texture title;
	public Texture credits;
	public Texture frame; 
	/// <summary>
	/// Entry 0 starts play, entry 1 opens Options and entry 2 quits, so all three slots must be
	/// filled.
	/// </summary>
	public Texture[] textures = new Texture[3]; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI() 
	{
		// The sizes use integer division; at 1280 by 720 this button sits at x 854, y 120 and is
		// 640 by 120.
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6,Screen.width/2,Screen.height/6), textures[0] , GUIStyle.none)) {
			Application.LoadLevel("level");
		}
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6*2,Screen.width/2,Screen.height/6), textures[1], GUIStyle.none)) {
			Application.LoadLevel("Options");
		}
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6*3,Screen.width/2,Screen.height/6), textures[2], GUIStyle.none)) {
			Application.Quit();
		}
		if (GUI.Button(new Rect((Screen.width-(Screen.width/4)*4),(Screen.height/20)*1,Screen.width/2,Screen.height/2), title , GUIStyle.none)) {
		}
		if (GUI.Button(new Rect((Screen.width-(Screen.width/5)*2),(Screen.height/20)*15,Screen.width/3,Screen.height/2), credits , GUIStyle.none)) {
		}
	} 
} 
