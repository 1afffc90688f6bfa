using UnityEngine;

public class csSmoothFollow : MonoBehaviour {
	
	// The target we are following

	public	Transform target;
	
	public	float distanceDamping;
	// The height we want the camera to be above the target
	public	float		height = 5.0f;
	
	public	float heightDamping = 2.0f;
	public	float rotationDamping = 3.0f;
    private float m_Distance = 0.6f;

    public float TargetDistance = 0.6f;
	
	void Start()
	{
        // Starts at the target distance so the first frames do not ease in from the field default.
        m_Distance = TargetDistance;
	}

	/// <summary>
	/// LateUpdate runs after the target moves in Update, so the camera follows this frame's
	/// position.
	/// </summary>
	void LateUpdate() {
		// Early out if we don't have a target
		if (target != null)
		{
	
			float wantedRotationAngle = target.eulerAngles.y;
			float wantedHeight = target.position.y + height;
			
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;
			
			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			
			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			// Convert the angle into a rotation, by which we then reposition the camera
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
            // Eases the distance toward TargetDistance at rate 6 per second. Any value above 1
            // snaps straight to TargetDistance.
            m_Distance = Mathf.Lerp(m_Distance, TargetDistance, 6f * Time.deltaTime);
            if (m_Distance > 1f)
                m_Distance = TargetDistance;

            transform.position -= currentRotation * Vector3.forward * m_Distance;
			
			// Set the height of the camera
			transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
			
			// Always look at the target
			transform.LookAt (target);
		    // Roll is applied after LookAt, which would otherwise reset it.
		    transform.Rotate(0f, 0f, GameData.CameraZRotation);
		}
	}
}
