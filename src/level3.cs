/*
 * Draws the level 3 selection screen in the same layout as level and level2. Level 1 switches to
 * the "level" screen, the level 3 entry only draws its texture, back returns to "mm" and play
 * loads scene "3".
 */
using UnityEngine;

public class level3 : MonoBehaviour {
	public Texture level1;
	public Texture level2;
	public Texture level;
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
		// RepeatButton returns true on every frame the press is held, so the switch happens while
		// the press is down.
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6,Screen.width/2,Screen.height/6), level1, GUIStyle.none)) { Application.LoadLevel("level");
		};
		
		// Opens the level2 selection screen.
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6 * 2 ,Screen.width/2,Screen.height/6), level2, GUIStyle.none)) { Application.LoadLevel("level2");
		};
		
		if (GUI.Button(new Rect((Screen.width-(Screen.width/3)*1),(Screen.height/6) * 3,Screen.width/2,Screen.height/6), level, GUIStyle.none)){};
		
		
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),(Screen.height/6) * 4,Screen.width/2,Screen.height/6), back , GUIStyle.none)) {
			Application.LoadLevel("mm");
		}	
		if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/20)*16),(Screen.height/10)*8,Screen.width/2,Screen.height/6), play , GUIStyle.none)) {
			Application.LoadLevel("3");
		}
		// The heading's x is Screen.width minus (Screen.width/4)*4, which is 0 when the width is a
		// multiple of 4 and at most 3 otherwise; for example, 1281 gives 1281 - 1280 = 1.
		if (GUI.Button(new Rect((Screen.width-(Screen.width/4)*4),(Screen.height/20)*1,Screen.width/2,Screen.height/2), select , GUIStyle.none)) {
		}
		if (GUI.Button(new Rect((Screen.width-(Screen.width/10)*9),(Screen.height/20)*3,Screen.width/2,Screen.height/1), pic , GUIStyle.none)) {
		}
	} 
} 
