/*
 * Ends the helicopter mission when an object tagged heli touches this one. It starts a fade, and 3
 * s later loads GameComplete, adds 7000 to TotalCash and saves lev16 as 16.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level15Drop : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter(Collision lev15)
    {
        if (lev15.gameObject.tag == "heli")
        {
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
           
            Invoke("lightt", 3);

        }
    }
    void lightt()
    {
        // LoadScene completes on the next frame, so the two PlayerPrefs writes below still run.
        SceneManager.LoadScene("GameComplete");
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 7000);
        PlayerPrefs.SetInt("lev16", 16);
    }
}
