/*
 * After every Update has run, places this object on the target, offset by depth along z.
 */
using UnityEngine;

public class oikeestiSmoothfollow : MonoBehaviour {
	
	public Transform target;
	public float depth = 20;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate () {
		this.transform.position = target.position + new Vector3(0,0,depth);
	}
}
