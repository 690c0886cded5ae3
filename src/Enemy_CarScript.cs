/*
 * Moves each enemy car along its local forward axis at enemySpeed units per second and destroys it
 * once its world z falls behind the main camera.
 */
using UnityEngine;
public class Enemy_CarScript : MonoBehaviour
{
	private GameObject camera2d;
	public static int enemySpeed = 10;

	void Start ()
	{
		camera2d = GameObject.Find ("Main Camera");
	}
	
	void Update ()
	{
		transform.Translate (Vector3.forward * Time.deltaTime * enemySpeed);
		
		//Destroy When Car reaches Camera's position
		if (transform.position.z < camera2d.transform.position.z)
			Destroy (this.gameObject);
	}
}
