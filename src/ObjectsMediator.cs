/*
 * Points a camera at a new target: selectCurrentTarget writes that target's rotation, movement,
 * zoom and offset bounds onto the CameraMovement fetched in Start, which must run first, then
 * calls gotoTarget.
 */
using UnityEngine;

public class ObjectsMediator : MonoBehaviour {

	public Camera cam;
	private CameraMovement mCamera;

	void Start () {
		mCamera = cam.GetComponent<CameraMovement>();
	}
	
	public void selectCurrentTarget(Transform _target,  float yMinRot , float yMaxRot,float xMinRot , float xMaxRot , float moveMinX , float moveMaxX , float moveMinY , float moveMaxY,float moveMinZ , float moveMaxZ , float zMinLimit , float zMaxLimit, float zOffset, float offsetRotataionY, float offsetRotataionX)
	{
		mCamera.rotationBoundMinX = xMinRot;
		mCamera.rotationBoundMaxX = xMaxRot;
		mCamera.rotationBoundMinY = yMinRot;
		mCamera.rotationBoundMaxY = yMaxRot;
		mCamera.zOffset = zOffset;

		mCamera.moveBoundMaxX = moveMaxX;
		mCamera.moveBoundMinX = moveMinX;
		mCamera.moveBoundMaxY = moveMaxY;
		mCamera.moveBoundMinY = moveMinY;
		mCamera.moveBoundMaxZ = moveMaxZ;
		mCamera.moveBoundMinZ = moveMinZ;

		// Each z limit is written to both the field and its Temp twin.
		mCamera.zMinLimit = zMinLimit;
		mCamera.zMinLimitTemp = zMinLimit;

		mCamera.zMaxLimit = zMaxLimit;
		mCamera.zMaxLimitTemp = zMaxLimit;

		mCamera.offsetRotataionX = offsetRotataionX;
		mCamera.offsetRotataionY = offsetRotataionY;

		// Called last, after every bound above holds the new target's values.
		mCamera.gotoTarget(_target);

	}

}
