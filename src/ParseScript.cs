/*
 * Keeps itself alive across scene loads and carries data between scenes. Start reads the saved
 * high score and blood setting. Update copies distance and a level number from Player while scene
 * "1", "2" or "3" is loaded, and saves a new best score on Game Over. OnGUI draws per-scene
 * screens: the splash image, the Game Over results with a menu button, and the Options high score,
 * menu button and blood toggle. Player writes score each frame.
 */
using UnityEngine;

public class ParseScript : MonoBehaviour {
	public Texture splash;
	private float highScore;
	public static float score;
	private float distanceFallen;
	public Texture box;
	public Texture tick;
	public Texture mainMenu;
	public Texture bar;
	public Texture exit;
	private float targetDistance;
	public static int bloodDisabled;
	public static bool addBonus;
	public GUIStyle myStyle;
	public GUIStyle whiteStyle;
	public static int level;
	// Use this for initialization
	void Start () {
		// The field's current value is returned when the key has not been saved yet.
		highScore = PlayerPrefs.GetFloat("highScore",highScore);
		bloodDisabled = PlayerPrefs.GetInt("bloodStatus", bloodDisabled);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Keeping this object through scene loads lets the values copied during play survive into
		// Game Over.
		DontDestroyOnLoad(gameObject);
		if (Application.loadedLevelName == "SplashScreen") { 
			Application.LoadLevel("mm"); 
		}
		// GameOver later passes level to Application.LoadLevel, which treats an int as a build
		// index rather than a scene name.
		if (Application.loadedLevelName == "1") {
			distanceFallen = Player.distanceFallen;
			targetDistance = Player.goalDistance;
			level = 1;
		}
		if (Application.loadedLevelName == "2") {
			distanceFallen = Player.distanceFallen;
			targetDistance = Player.goalDistance;
			level = 2;
		}
		if (Application.loadedLevelName == "3") {
			distanceFallen = Player.distanceFallen;
			targetDistance = Player.goalDistance;
			level = 3;
		}
		if (Application.loadedLevelName == "Game Over" && score >= highScore) {
			highScore = score;
			PlayerPrefs.SetFloat("highScore", highScore); 
		}
	}
	
	void OnGUI()
	{
		if (Application.loadedLevelName == "SplashScreen") {
			if (GUI.Button(new Rect(0,Screen.height - 450,600,300), splash , GUIStyle.none))  { 
			}
		}
		if (Application.loadedLevelName == "Game Over") {
			if (GUI.Button(new Rect(25,Screen.height - 240,100,80), "DISTANCE FALLEN : " + distanceFallen , whiteStyle )) {	}	
			if (GUI.Button(new Rect(25,Screen.height - 320,100,80), "HIGH SCORE :" + highScore, whiteStyle)){				  
			}
			if (GUI.Button(new Rect(25,Screen.height - 400,100,80), "SCORE :" + score, whiteStyle)) {				
			}
			if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6*2,Screen.width/2,Screen.height/6), mainMenu , GUIStyle.none)) {
				Application.LoadLevel("mm");
			}
		}
		if (Application.loadedLevelName == "Options") { 
			if (GUI.Button(new Rect((Screen.width-(Screen.width/20)*19),(Screen.height/10)*8,Screen.width/2,Screen.height/2), "HIGH SCORE :" + highScore, whiteStyle)){			 
			}
			if (GUI.RepeatButton(new Rect((Screen.width-(Screen.width/3)*1),Screen.height/6*2,Screen.width/2,Screen.height/6), mainMenu , GUIStyle.none)) {
				Application.LoadLevel("mm");
			}
			
			// When the value is 0 the tick is drawn and a click sets 1; when it is 1 the box is
			// drawn and a click sets 0. Player spawns blood only while it reads 0.
			if (bloodDisabled == 0 && GUI.Button(new Rect((Screen.width-(Screen.width/20)*14),(Screen.height/20)*7,Screen.width/8,Screen.height/8), tick , GUIStyle.none)){
				bloodDisabled = 1;
				PlayerPrefs.SetInt("bloodStatus", bloodDisabled);
			}
			if (bloodDisabled == 1 && GUI.Button(new Rect((Screen.width-(Screen.width/20)*14),(Screen.height/20)*7,Screen.width/8,Screen.height/8), box , GUIStyle.none)){
				bloodDisabled = 0;
				PlayerPrefs.SetInt("bloodStatus", bloodDisabled);
			}
		}
		
	}
} 
