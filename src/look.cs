using UnityEngine;

public class look : MonoBehaviour {
	public GameObject CameraOBJ;
	
	// Use this for initialization
	void Start () {
		// Needs an object named "FixedCamera" in the scene; otherwise Update fails on a null
		// reference.
		CameraOBJ = GameObject.Find ("FixedCamera");
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (CameraOBJ.transform);
	}
}
