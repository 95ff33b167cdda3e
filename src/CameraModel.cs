/*
 * Plain data holder for the camera's transform, type, shake switch and pose, plus three fixed
 * preset camera positions.
 */
using UnityEngine;

public class CameraModel {

	public Transform lineManagerCamera;
	public CameraType cameraType;

	public bool canShake = true;
	public Vector3 cameraPosition;
	public Quaternion cameraRotation;

	public Vector3 iPhone5CameraPosition = new Vector3(0,22.53132f,-16.52565f);
	public Vector3 iPhone4CameraPosition = new Vector3(0,22.5f,-16.51768f);
	public Vector3 iPadCameraPosition = new Vector3(0,24.8f,-18.03027f);

}
