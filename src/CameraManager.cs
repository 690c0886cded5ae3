using UnityEngine;

/// <summary>
/// On "Main Camera": shakes it for a moment, then puts it back where it was.
/// </summary>
public class CameraManager : MonoBehaviour {

	public float shakeTime = 0.5f;
	public float shakeAmount = 0.3f;
	private float shakeLeft = 0;
	private Vector3 restPos;

	private static CameraManager _instance;

	//shared Instance
	public static CameraManager SharedInstance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(CameraManager)) as CameraManager;
			}
			
			return _instance;
		}
	}

	public void shaketheCamera ()
	{
		// A shake during another keeps the first rest position
		if (shakeLeft <= 0)
			restPos = transform.position;
		shakeLeft = shakeTime;
	}

	void Update ()
	{
		if (shakeLeft > 0) {
			shakeLeft -= Time.deltaTime;
			transform.position = restPos + new Vector3 (0, Mathf.Sin (shakeLeft * 60.0f) * shakeAmount, 0);
			if (shakeLeft <= 0)
				transform.position = restPos;
		}
	}
}
