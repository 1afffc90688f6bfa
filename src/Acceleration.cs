/*
 * Each frame, slides the object sideways by the device's x tilt, scaled by frame time and speed.
 */
using UnityEngine;

public class Acceleration : MonoBehaviour
{
    private float speed = 16f;

	// Use this for initialization
    private void Start() {}
		
	void MoveChopChop()
	{
		Vector3 AccelerometerReadings = Vector3.zero;
		AccelerometerReadings.x = Input.acceleration.x;
		
		// Only x is set, so this caps the tilt at 1.
		if(AccelerometerReadings.sqrMagnitude > 1)
		{
			AccelerometerReadings.Normalize();
		}
		
		AccelerometerReadings *= Time.deltaTime;
		transform.Translate( AccelerometerReadings * speed );
	}
	
	void Update()
	{
		MoveChopChop();
	}
}
