/*
 * Handles trigger contacts for this object. A "poju"-tagged object that enters is attached to the
 * first child and held. Touching a "goal" while holding it passes it to the goal, sends the goal
 * off, and loads the next scene after three seconds. An "enemy" sets isDead on the imuScripti on
 * this object, which stops its input, and reloads the scene after two seconds.
 */
using UnityEngine;

public class collectionScripti : MonoBehaviour {
	bool pojuOnHanska;
	public Transform poju;
	public Transform death;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	void OnTriggerEnter2D (Collider2D col) {
		
		// Once set, the flag blocks further pickups, and nothing in this class clears it.
		if(col.transform.tag == "poju" && pojuOnHanska == false) {
			pojuOnHanska = true;
			col.transform.parent = this.transform.GetChild(0);
			col.transform.localPosition = new Vector3(0,0,0);
			// Adds 90 degrees on z to this object's rotation at the moment of pickup.
			col.transform.eulerAngles = new Vector3(0,0,90) + this.transform.rotation.eulerAngles;
			poju.GetComponent<Animator>().SetTrigger("pojuidle");
		}
		
		if(col.transform.tag == "goal" && pojuOnHanska == true) {
			
			Transform hand = this.transform.GetChild(0).GetChild(0);
			
			// Moves the poju field, not the collider taken at pickup.
			poju.parent = col.transform;
			poju.localPosition = new Vector3(0,0,0);
			poju.eulerAngles = new Vector3(0,0,45);
			
			poju.GetComponent<Animator>().SetTrigger("pojumoiks");
			
			// The goal needs a Rigidbody2D and carries its new child along x at 7 units per
			// second.
			col.transform.rigidbody2D.velocity = new Vector3(7,0,0);
			
			// Invoke finds the method by this name string, so renaming changeLevel breaks it.
			Invoke("changeLevel", 3);
		}
		
		if(col.transform.tag == "enemy" && this.transform.GetComponent<imuScripti>().isDead == false) {
			
			this.transform.GetComponent<imuScripti>().isDead = true;
			
			Instantiate(death, this.transform.position, Quaternion.identity);
			
			this.transform.renderer.enabled = false;
			
			Invoke("restartLevel", 2);
		}
	}
	void changeLevel () {
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	void restartLevel () {
		Application.LoadLevel(Application.loadedLevel);
	}
}
