/*
 * Turns this object toward the camera every frame, but only while the camera is within
 * activationRadius in the XY plane. When maximumYActivationDistance is positive, the vertical gap
 * must also be within that distance. The camera is looked up by the name "Game Camera", falling
 * back to Camera.main.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
	private Camera targetCamera;
	
	public Vector3 up = Vector3.up;
	public Vector3 back = Vector3.back;

	public float maximumYActivationDistance;
	public float activationRadius = 25.0f;
	
	void Start ()
	{
        GameObject cam = GameObject.Find("Game Camera");
        if (cam != null)
        {
            targetCamera = cam.GetComponent<Camera>();
        }

        if (targetCamera == null)
        {
            targetCamera = Camera.main;
        }
	}

	void Update ()
	{
		// if we are within a certain radius of the camera then billboard -- performance optimization
		Vector3 cameraOffset = targetCamera.transform.position - transform.position;
		cameraOffset.z = 0.0f; // ignoring Z for the purpose of this test

		// Squared lengths are compared to avoid a square root. A radius of 25 compares against
		// 625.
		bool shouldBillboard = (cameraOffset.sqrMagnitude < activationRadius*activationRadius);
		
		if (shouldBillboard && maximumYActivationDistance > 0.0f)
		{
			if (Mathf.Abs(cameraOffset.y) > maximumYActivationDistance)
			{
				shouldBillboard = false;
			}
		}
		
		if (shouldBillboard)
		{
			Vector3 cameraForQuad = targetCamera.transform.position - transform.position;
			// Scales per axis. With the default back of (0,0,-1), the X and Y offsets are zeroed
			// and Z is negated, so the look target keeps the camera's X and Y but moves a further
			// Z gap past it. Example: object z 0 and camera z -10 give a target z of -20.
			cameraForQuad = Vector3.Scale(cameraForQuad, back);
			transform.LookAt(targetCamera.transform.position - cameraForQuad, up);
		}
	}
}
