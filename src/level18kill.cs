/*
 * Ends the sniper mission: when an object tagged "c2" hits this one, that object is destroyed, the
 * death animation plays and 1.5 seconds later GameComplete loads, adding 10000 cash and storing
 * lev19 as 19.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class level18kill : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision enem)
	{

	
		if(enem.gameObject.tag == "c2")
		{
		Destroy(enem.gameObject);
		gameObject.GetComponent<Animation>().Play("death backward");
		Invoke("complete",1.5f);
		}


}

	void complete()
	{
	SceneManager.LoadScene("GameComplete");
	PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 10000);
	PlayerPrefs.SetInt("lev19",19);
	}
}
