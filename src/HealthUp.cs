using UnityEngine;

public class HealthUp : MonoBehaviour {

public GameObject HealthSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter (Collision health)
	{
		// Only a player below 50 health can take the pickup; health is set to 50, not added to.
		if(health.gameObject.tag == "Player" && health.gameObject.GetComponent<HealthCount>().HealthValue < 50)
		{
		// Destroy takes effect at the end of the frame, so the lines below still run.
		Destroy(gameObject);
		health.gameObject.GetComponent<HealthCount>().HealthValue = 50;
		Instantiate(HealthSound);
		}
	}
}
