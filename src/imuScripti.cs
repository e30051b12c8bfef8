/*
 * On each physics step, pulls playerDraggingPoint toward the mouse with a constant force, tehoa. A
 * left click jumps along player.up, and any collision allows the next jump. Setting isDead stops
 * both.
 */
using UnityEngine;

public class imuScripti : MonoBehaviour {
	
	bool hasJumped;
	public float tehoa = 3;
	public float jumpingPower = 100;
	public Transform playerDraggingPoint;
	public Transform player;
	public bool isDead;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0) && hasJumped == false && isDead == false) {
			
			this.transform.GetComponent<Animator>().SetTrigger("jump");
			
			hasJumped = true;
			
			player.rigidbody2D.AddForce(player.up * jumpingPower);
		}
	}
	
	void OnCollisionEnter2D () {
		
		hasJumped = false;
	}
	void FixedUpdate () {
	if(isDead == false) {
	
		// Adding 10 to z places the cursor 10 units in front of the camera, and normalizing keeps
		// the force the same at any distance.
		Vector3 direction = (player.position - Camera.main.ScreenToWorldPoint(Input.mousePosition + new Vector3(0,0,10)));
		direction = direction.normalized;
		
		playerDraggingPoint.rigidbody2D.AddForce(-direction*tehoa);
		}
	}
}
