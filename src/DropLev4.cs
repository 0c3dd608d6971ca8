/*
 * Runs the end-of-level sequence when an object tagged Player hits this box. It hides the map,
 * cash text, car, UI and pause button, starts a fade, then chains timed steps through Invoke.
 * Counting from the hit, Animate runs at 3 seconds, Light at 11 and Complete at 14. Complete loads
 * GameComplete and updates the TotalCash and lev5 PlayerPrefs keys that Update reads every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DropLev4 : MonoBehaviour {

    public GameObject CameraAnimation;
    public GameObject PlayerCar;
    public GameObject Fade;
    public GameObject Fade2;
    public GameObject UI;
    public GameObject  SHeikh;
    public Text CashText;
    public GameObject MainPlayer;
    public GameObject mapsystem;
    public GameObject pausebutton;



    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }

    void OnCollisionEnter(Collision dropl4)
    {
        if (dropl4.gameObject.tag == "Player")
        {
            mapsystem.SetActive(false);
            GetComponent<BoxCollider>().isTrigger = false;
            CashText.enabled = false;
            float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            PlayerCar.SetActive(false);
            UI.SetActive(false);
            // Invoke finds the method by its string name, so renaming Animate, Light or Complete
            // breaks the chain without any compile error.
            Invoke("Animate", 3);
            pausebutton.SetActive(false);
        }
    }

    void Animate()
    {
        MainPlayer.SetActive(false);
        Fade.SetActive(false);
        Fade2.SetActive(true);
        CameraAnimation.SetActive(true);
        SHeikh.gameObject.GetComponent<Animator>().SetBool("talk", true);
        Invoke("Light",8);
    }
    void Light()
    {
        float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("Complete", 3);
    }
    void Complete()
    {
        SceneManager.LoadScene("GameComplete");
        // Adds 2000 to the stored total, so 500 becomes 2500.
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 2000);
        PlayerPrefs.SetInt("lev5", 5);

    }
}
