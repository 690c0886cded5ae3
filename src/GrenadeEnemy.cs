/*
 * Each frame the object is moved along an arc from where it first sits to the target. On arrival
 * it runs a three-second countdown that steps the shared blast counter down and shows the bomb
 * flag. Then it spawns a blast effect, damages the object named "Hritik" if it is within 25 units,
 * and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class GrenadeEnemy : MonoBehaviour {

	public GameObject ballToThrow;
	public Transform player;
	bool ballCounter=false;
	public GameObject blastParticle ;
	public float speed = 1.0f;
	public float trajectoryHeight = 4.0f;
	public Transform target;

	Vector3 startPos = Vector3.zero;
	private bool callonce;
	GameObject ball;
	float lerpPos;

	// Use this for initialization
	void Start () {
		// Replaces any assigned object with this one, so the grenade moves itself.
		ballToThrow =this.transform.gameObject;
		InGameController.SharedInstance.grenadBlastCount = 3;
	}
	
	// Update is called once per frame
	void Update () 
	{
		throwBall();
		// Unity's Vector3 equality allows a tiny tolerance, so the small float remainder of
		// Sin(PI) at the end of the arc still counts as arrival.
		if(this.transform.position==target.transform.position )
		{
			// Update keeps arriving here every frame while at the target, so this flag makes the
			// countdown start only once.
			if(callonce == false)
			{
				InGameController.SharedInstance.showBombTexture= true;
				callonce = true;
				StartCoroutine(explodeAfterSomeTime());
			}
		}

	}
	IEnumerator explodeAfterSomeTime()
	{
		yield return new WaitForSeconds(1.0f);
		InGameController.SharedInstance.grenadBlastCount = 2;

		MySound.playSound(SOUND_CLIP.CLOCKTICK,this.transform,false);
		yield return new WaitForSeconds(1.0f);
		InGameController.SharedInstance.grenadBlastCount = 1;

		MySound.playSound(SOUND_CLIP.CLOCKTICK,this.transform,false);
		yield return new WaitForSeconds(1.0f);
		MySound.playSound(SOUND_CLIP.CLOCKTICK,this.transform,false);
		InGameController.SharedInstance.grenadBlastCount = 0;
		
	
		Instantiate(blastParticle,this.transform.position,Quaternion.identity);
		MySound.playSound(SOUND_CLIP.DRUMEXPLODE,InGameController.SharedInstance.transform,false);
		ExplosionDamage(this.transform.position ,25.0f);
			InGameController.SharedInstance.showBombTexture= false;
		Destroy(this.gameObject);

	}
	void throwBall () 
	{
		LobTrajectory(ballToThrow.transform ,target);
	}


	void ballThrow () 
	{
		if(ballCounter == false)
		{
			ball=ballToThrow;
			float ang = ElevationAngle(player);
			float angOffset = ang + 15.0f;
			
			// An elevation of 0 or 90 degrees would make Sin(2a) or Tan(a) degenerate below, so
			// the angle is kept between 10 and 85.
			angOffset = Mathf.Clamp (angOffset, 10.0f, 85.0f);
			ball.rigidbody.velocity = BallisticVel(player, angOffset);
			ballCounter = true;   
		}  
	}
	
	Vector3 BallisticVel(Transform target, float angle) {
		
		Vector3 dir = target.position - ball.transform.position;  // get target direction
		float h = dir.y;                            // get height difference
		dir.y = 0;                                  // retain only the horizontal difference
		float dist = dir.magnitude;                 // get horizontal distance
		float a = angle * Mathf.PI / 180;           // convert angle to radians
		dir.y = dist * Mathf.Tan(a);                // set dir to the elevation angle
		dist += h / Mathf.Tan(a);                   // correct for small height differences
		
		// Calculate the velocity magnitude
		float vel = Mathf.Sqrt(dist * Physics.gravity.magnitude / Mathf.Sin(2 * a));
		return vel * dir.normalized;
	}

	float ElevationAngle(Transform target) {
		
		Vector3 relative_target = target.position - ball.transform.position;
		Vector3 new_target = new Vector3 (relative_target.x, 0, relative_target.z);
		float result = Vector3.Angle (relative_target, new_target);
		
		if (relative_target.y < 0) result = -result;
		return result;
	}
	
	public void LobTrajectory(Transform objectTrans, Transform target) 
	{
		if (startPos == Vector3.zero)
		{
			startPos = objectTrans.position;
		}
		// With speed 1 the progress goes from 0 to 1 in one second and then stays at 1.
		lerpPos = Mathf.Clamp(lerpPos+Time.deltaTime * speed,0,1f);
		objectTrans.position = Vector3.Lerp (startPos, target.position, lerpPos);
		
		// Adds a sine arch on top of the straight line, peaking at trajectoryHeight when progress
		// is 0.5.
		objectTrans.position = new Vector3(
			objectTrans.position.x,
			(objectTrans.position.y+ (trajectoryHeight * Mathf.Sin (lerpPos * Mathf.PI))),
			objectTrans.position.z);
	}
	void ExplosionDamage(Vector3 center, float radius) 
	{
		Collider[] hitColliders = Physics.OverlapSphere(center, radius);
		for (int i = 0; i < hitColliders.Length; i++)
		{ 
			if(hitColliders[i].gameObject.name == "Hritik" )
			{
				CameraManager.SharedInstance.shaketheCamera();
				// Each blast removes 10 health, then the game status is re-checked.
				Salman.SharedInstance.salmanHealth-=10.0f;
				InGameController.SharedInstance.checkGameStatus();
				MySound.playSound(SOUND_CLIP.SALMAN_HURT,InGameController.SharedInstance.transform,false);
			}
		}
	}
}
