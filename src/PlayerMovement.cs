/*
 * Drives a physics body along the x axis only, between x = -20 and 20, and picks a health icon to
 * draw. Each Update clamps x to that range, pins y and z to 0, then adds a horizontal force for
 * A/D, the left/right arrows and, from OnGUI, the held touch buttons. Every push uses
 * defaultSpeed*speedMultiplier, so Start must run before any force is applied. FixedUpdate stops
 * all spinning.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {
	
	Vector3 startPosition;
	Vector3 p;
	public static int score;

	
	float	speed=15;
	Vector3 fixedX;
	
	
	
	public Texture t ;
	public Texture Left;
	public Texture Right;
	
	public Texture exitlevel;
	public float minSwipeDistY;
	public float minSwipeDistX;
	
	private Vector2 startPos;
	
	
	
	
	
	private Vector3 originalAngles;
	
	void Start () {
		// score is static, so it is shared by every instance and reset whenever one starts.
		score = 0;
		startPosition = transform.position ;
		p = transform.position ;
		speedMultiplier=1;
		// With these values each push is 10*1 = 10 units of force.
		defaultSpeed=10;
	}
	
	
	int speedMultiplier;
	int defaultSpeed;
	
	public Texture[] heaalthTex=new Texture[4];
	Texture tx;
	void Update () {
		
		// Past a bound the body is moved back to it and stopped, then pushed inward, e.g. x = 21
		// becomes (20,0,0) with a force of 10 to the left.
		if(transform.position.x>20){
			Vector3 newPos=new Vector3(20f,0f,0f);
			transform.position=newPos;
			rigidbody.velocity=Vector3.zero;
			rigidbody.AddForce(Vector3.left*(defaultSpeed*speedMultiplier));
		}
		
		if(transform.position.x<-20){
			Vector3 newPos=new Vector3(-20f,0f,0f);
			transform.position=newPos;
			rigidbody.velocity=Vector3.zero;
			rigidbody.AddForce(Vector3.right*(defaultSpeed*speedMultiplier));
			
		}
		
		

		// Forcing y and z to 0 every frame keeps motion on the x axis.
		fixedX.y = 0;
		fixedX.z=0;
		fixedX.x=transform.position.x;
		transform.position=fixedX;
		
		if (Input.GetKey(KeyCode.A)){
			rigidbody.AddForce(Vector3.left*(defaultSpeed*speedMultiplier));
		}
		if (Input.GetKey(KeyCode.D)){
			rigidbody.AddForce(Vector3.right*(defaultSpeed*speedMultiplier));
		}
		
		if (Input.GetKeyDown (KeyCode.UpArrow)){
			          
		}
		if (Input.GetKey (KeyCode.DownArrow)){
			
		}
		if (Input.GetKey (KeyCode.LeftArrow)){
			rigidbody.AddForce(Vector3.left*(defaultSpeed*speedMultiplier));
		}
		if (Input.GetKey (KeyCode.RightArrow)){
			rigidbody.AddForce(Vector3.right*(defaultSpeed*speedMultiplier));
		}	

		// Health 3, 2, 1 use icons 2, 1, 0, and health 0 uses icon 3. Any other value keeps the
		// previous icon.
		if(Player.health==3){

			tx=heaalthTex[2];
		}
		if(Player.health==2){
			tx=heaalthTex[1];

		}
		if(Player.health==1){
			tx=heaalthTex[0];
		}
		if(Player.health==0){

			tx=heaalthTex[3];
		}
	}
	
	
	//code to move up down left and right
	void moveUp (){
		if (transform.position.y == 0){
			p.y = 5;
		}
		if (transform.position.y == -5){
			p.y = 0;		
		}	
	}
	void moveDown (){
		if (transform.position.y == 0){
			p.y = -5;
		}
		if (transform.position.y == 5){
			p.y = 0;		
		}
	}
	void moveRight (){
		if (transform.position.x ==0){
			     
			p.x = 3;
		}
		if (transform.position.x ==3){
			
			p.x = 6;
		}	
		if (transform.position.x ==-3){
			
			p.x =0 ;
		}
		if (transform.position.x ==-6){
			p.x=-3;
		}	
		
	}
	void moveLeft (){
		if (transform.position.x ==0){
			     	
			p.x = -3;
		}
		if (transform.position.x ==-3){
			
			p.x = -6;
		}	
		if (transform.position.x ==3){
			p.x = 0;
		}
		if (transform.position.x ==6){
			p.x=3;
		}	
		
	}
	
	void OnGUI(){
		if(GUI.RepeatButton(new Rect(Screen.width-Screen.width,0,80,Screen.height/2),"^",GUIStyle.none)){
		}
		if(GUI.RepeatButton(new Rect(Screen.width-80,0,80,Screen.height/2),"v",GUIStyle.none)){
		}
		// RepeatButton is true on each OnGUI pass while held, so force keeps being applied. This
		// button covers the lower-left 200 pixels.
		if(GUI.RepeatButton(new Rect(Screen.width-Screen.width,Screen.height/2,200,Screen.height/2),Left,GUIStyle.none)){
			
			rigidbody.AddForce(Vector3.left*(defaultSpeed*speedMultiplier));
		}
		if(GUI.RepeatButton(new Rect(Screen.width-200,Screen.height/2,200,Screen.height/2),Right,GUIStyle.none)){
			
			rigidbody.AddForce(Vector3.right*(defaultSpeed*speedMultiplier));
			
		}

		// Integer division makes x the width's remainder mod 5, e.g. 1023 gives 3.
		if(GUI.Button(new Rect(Screen.width-Screen.width/5*5,Screen.height/80*1,Screen.width/6,Screen.height/6), tx ,GUIStyle.none)){
			
		}


		
		
	}
	
	
	void FixedUpdate(){
		
		
		// Zeroing angular velocity each physics step keeps the body from rotating.
		rigidbody.angularVelocity=new Vector3(0,0,0);
		rigidbody.freezeRotation=true;
		
		
	}
	
}
