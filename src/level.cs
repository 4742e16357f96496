/*
 * Draws the level 1 selection screen with Unity's immediate-mode GUI. A right-hand column holds
 * the level, back and play buttons, and a heading and a picture are drawn as buttons with empty
 * bodies. Play loads scene "1" and back returns to "mm". The level2 and level3 screens draw the
 * same layout for their own levels.
 */
using UnityEngine;

public class level : MonoBehaviour {
	public Texture level1;
	public Texture level2;
	public Texture level3;
	public Texture back;
	public Texture play;
	public Texture select;
	public Texture pic;
	// Use this for initialization
	void Start () { 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () {
		// The level 1 button has an empty body and only draws its texture; level 2 and 3 open their
		// selection screens.
		if (GUI.Button(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6,Screen.width/2,Screen.height/6), level1, GUIStyle.none)){};
		
		if (GUI.Button(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6 * 2 ,Screen.width/2,Screen.height/6), level2, GUIStyle.none)){ Application.LoadLevel("level2"); };
		
		if (GUI.Button(new Rect((Screen.width-(Screen.width/3)*1),(Screen.height/6) * 3,Screen.width/2,Screen.height/6), level3, GUIStyle.none)) { Application.LoadLevel("level3");
		};
		
		// Back and play use RepeatButton, which reports true on every frame the press is held. The
		// level buttons use Button, which reports a single click.
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),(Screen.height/6) * 4,Screen.width/2,Screen.height/6), back , GUIStyle.none)) {
			Application.LoadLevel("mm");
		}	
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/20)*16),(Screen.height/10)*8,Screen.width/2,Screen.height/6), play , GUIStyle.none)) {
			Application.LoadLevel("1");
		}
		if (GUI.Button(new Rect((Screen.width-(Screen.width/4)*4),(Screen.height/20)*1,Screen.width/2,Screen.height/2), select , GUIStyle.none)) {
		}
		if (GUI.Button(new Rect((Screen.width-(Screen.width/10)*9),(Screen.height/20)*3,Screen.width/2,Screen.height/1), pic , GUIStyle.none)) {
		}
	} 
} 
