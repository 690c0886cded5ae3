using UnityEngine;

/// <summary>
/// Moves the car that Car_Script steers: forward at walkSpeed times v, and up and back down
/// when the jump button was pressed a moment ago.
/// </summary>
public class ThirdPersonController : MonoBehaviour
{
	// Set by Car_Script's gears and buttons
	public static float walkSpeed = 0;
	public static float v = 0;
	// Far in the past, so no press is waiting at the start
	public static float lastJumpButtonTime = -10.0f;
	
	// How long a press counts, and the upward speed it starts the jump with
	public float jumpTimeout = 0.15f;
	public float jumpSpeed = 8.0f;
	private float verticalSpeed = 0;
	
	void Update ()
	{
		Vector3 pos = transform.position;
		pos.z += walkSpeed * v * Time.deltaTime;
		
		//Jump from the ground
		if (Car_Script.isGrounded && Time.time < lastJumpButtonTime + jumpTimeout)
			verticalSpeed = jumpSpeed;
		
		//Fall back under gravity
		verticalSpeed += Physics.gravity.y * Time.deltaTime;
		pos.y += verticalSpeed * Time.deltaTime;
		
		//Land on the road
		Car_Script.isGrounded = pos.y <= Car_Script.carGroundPos;
		if (Car_Script.isGrounded) {
			pos.y = Car_Script.carGroundPos;
			verticalSpeed = 0;
		}
		transform.position = pos;
	}
}
