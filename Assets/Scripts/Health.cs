/*
 * Regenerates health each frame at healtRegen per second, clamps it to 0–100, stops regeneration
 * at zero, and draws the rounded value near the bottom-right corner.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Health : MonoBehaviour {
	
	public GUISkin guiSkin; 
	public Texture2D blackTexture; 
	
	public float healthPoints;
	public float healtRegen;
	public bool healthRegenEnabled;
	
	public virtual void Update ()
	{
		bool healthRegenFromScript=true;
		// Once zero turns healthRegenEnabled off, regeneration stops and health stays at 0.
		if(healthRegenEnabled==healthRegenFromScript)
			if(healthPoints<100) 
				healthPoints+=healtRegen*Time.deltaTime;
				
		if(healthPoints>100)healthPoints=100;
		if(healthPoints<=0){
			healthPoints=0;
			healthRegenEnabled=false;	
			Debug.Log("YOU ARE DEAD!");
		}		
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin = guiSkin; 
		GUI.Label(new Rect(Screen.width-130,Screen.height-90,200,50), healthPoints.ToString("F0"));
		
	}
	
	public Health ()
	{
		healthRegenEnabled=true;
		healthPoints=99;// sets initial healthPoints
	}
	
	public virtual void Main(){}
}
