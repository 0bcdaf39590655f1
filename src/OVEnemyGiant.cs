/*
 * Counts hits: the third one triggers "Die" and disables the collider, and earlier hits trigger
 * "Take Damage".
 */
using UnityEngine;

public class OVEnemyGiant : MonoBehaviour {

	int hits = 0;
	int maxHealth = 3;

	public void registerHit(){
		hits++;

		if(hits >= maxHealth){
			GetComponent<Animator>().SetTrigger("Die");
			GetComponent<Collider>().enabled = false;
		}else
		{
			GetComponent<Animator>().SetTrigger("Take Damage");
		}
	}
}
