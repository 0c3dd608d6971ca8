/*
 * Fails the mission when an object tagged heli touches this one. A message appears, a fade begins
 * 6 s later, and GameOver loads 3 s after that, 9 s after contact in total.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class lvl14stop : MonoBehaviour {

    public Text speechtext;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter(Collision lev14)
    {
        if(lev14.gameObject.tag == "heli")
        {
            Debug.Log("Stop");
            speechtext.enabled = true;
            speechtext.text = "All you had to do was to blow that fucking car...";
            Invoke("complete", 6f);
        }
    }
    void complete()
    {
        float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("finish", 3);
    }
    void finish()
    {
        SceneManager.LoadScene("GameOver");
    }
}
