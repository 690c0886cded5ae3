using UnityEngine;

public class HealthSalman : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider collision)
	{
		if(collision.gameObject.name == "Hritik")
		{
			Salman.SharedInstance.salmanHealth+=70.0f;
		
			// Totals above 275 become 274, so 250 + 70 gives 274. Exactly 275 is kept.
			if(Salman.SharedInstance.salmanHealth>275.0f)
			{
				Salman.SharedInstance.salmanHealth = 274.0f;
			}
			MySound.playSound(SOUND_CLIP.HEALTH_PICKUP,this.transform,false);
			Destroy(this.gameObject);
			

		}
	}
}
