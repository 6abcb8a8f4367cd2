using UnityEngine;

/// <summary>
/// Orbits the camera around the part that ObjectsMediator hands it: a left drag turns it, the
/// scroll wheel zooms, and it never passes the rotation bounds, the zoom limits or the move box.
/// </summary>
public class CameraMovement : MonoBehaviour {

	public float rotationBoundMinX;
	public float rotationBoundMaxX;
	public float rotationBoundMinY;
	public float rotationBoundMaxY;

	public float zOffset;

	public float moveBoundMinX;
	public float moveBoundMaxX;
	public float moveBoundMinY;
	public float moveBoundMaxY;
	public float moveBoundMinZ;
	public float moveBoundMaxZ;

	public float zMinLimit;
	public float zMaxLimit;
	public float zMinLimitTemp;
	public float zMaxLimitTemp;

	public float offsetRotataionX;
	public float offsetRotataionY;

	public float rotateSpeed = 5;
	public float zoomSpeed = 5;

	private Transform target;
	private float rotationX;
	private float rotationY;
	private float distance;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Nothing moves until a part is chosen.
		if(target == null)
		{
			return;
		}

		if(Input.GetMouseButton(0))
		{
			rotationY += Input.GetAxis("Mouse X") * rotateSpeed;
			rotationX -= Input.GetAxis("Mouse Y") * rotateSpeed;
		}
		distance -= Input.GetAxis("Mouse ScrollWheel") * zoomSpeed;

		rotationX = Mathf.Clamp(rotationX, rotationBoundMinX, rotationBoundMaxX);
		rotationY = Mathf.Clamp(rotationY, rotationBoundMinY, rotationBoundMaxY);
		distance = Mathf.Clamp(distance, zMinLimitTemp, zMaxLimitTemp);

		placeCamera();

		transform.position = new Vector3(Mathf.Clamp(transform.position.x, moveBoundMinX, moveBoundMaxX),
		                                 Mathf.Clamp(transform.position.y, moveBoundMinY, moveBoundMaxY),
		                                 Mathf.Clamp(transform.position.z, moveBoundMinZ, moveBoundMaxZ));
		transform.LookAt(target);
	}

	/// <summary>
	/// Stands zOffset away from the target at the offset angles, facing it.
	/// </summary>
	public void gotoTarget(Transform _target)
	{
		target = _target;
		rotationX = offsetRotataionX;
		rotationY = offsetRotataionY;
		distance = zOffset;

		placeCamera();
	}

	void placeCamera()
	{
		transform.rotation = Quaternion.Euler(rotationX, rotationY, 0);
		transform.position = transform.rotation * new Vector3(0, 0, -distance) + target.position;
	}
}
