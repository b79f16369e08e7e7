/*
 * Lowers a linked Health when a Player-tagged collider enters the trigger, and destroys this
 * object once that health reaches zero.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Damage : MonoBehaviour {
	public int damage;
	public float damageTimer;
	public Health healthScript;
	
	public virtual void Update ()
	{
		if(healthScript.healthPoints<=0)
			Destroy(gameObject);		
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.tag=="Player")healthScript.healthPoints-=damage;
		else
			if(healthScript.healthPoints<=0)
				Destroy(gameObject);	
	}
	
	public Damage ()
	{
		// Default hit of 10 points per entry.
		damage=10;
	}
	
	public virtual void Main(){}
}
