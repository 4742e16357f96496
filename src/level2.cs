/*
 * Draws the level 2 selection screen. The level 1 and level 3 buttons switch to the "level" and
 * "level3" screens, and the level 2 entry only draws its texture. Back returns to "mm" and play
 * loads scene "2".
 */
using UnityEngine;

public class level2 : MonoBehaviour {
	public Texture level1;
	public Texture level;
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
		// These level switches use RepeatButton, which returns true on every frame the press is
		// held.
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6,Screen.width/2,Screen.height/6), level1, GUIStyle.none)) { Application.LoadLevel("level");
		};
		
		// The body is empty, so this button only draws its texture.
		if (GUI.Button(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6 * 2 ,Screen.width/2,Screen.height/6), level, GUIStyle.none)){};
		
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),(Screen.height/6) * 3,Screen.width/2,Screen.height/6), level3, GUIStyle.none)) { Application.LoadLevel("level3");
		};
		
		
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),(Screen.height/6) * 4,Screen.width/2,Screen.height/6), back , GUIStyle.none)) {
			Application.LoadLevel("mm");
		}	
		// With integer division at 1280 by 720, play sits at x 1280 - 1024 = 256 and y 576.
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/20)*16),(Screen.height/10)*8,Screen.width/2,Screen.height/6), play , GUIStyle.none)) {
			Application.LoadLevel("2");
		}
		if (GUI.Button(new Rect((Screen.width-(Screen.width/4)*4),(Screen.height/20)*1,Screen.width/2,Screen.height/2), select , GUIStyle.none)) {
		}
		if (GUI.Button(new Rect((Screen.width-(Screen.width/10)*9),(Screen.height/20)*3,Screen.width/2,Screen.height/1), pic , GUIStyle.none)) {
		}
	} 
} 
