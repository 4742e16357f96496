/*
 * Attaches a behaviour whose Start and Update do nothing.
 */
using UnityEngine;
 
public class CHANGELOG : MonoBehaviour { 
	
 
	void Start () { 
	} 
	 
 void Update () {
	}
}
