/*
 * Tracks a car's health against hits tagged pdbullet, shows it in HealthText, and turns on a fire
 * effect at 100 or below. The hit that brings health to 0 hides the car body and AI and shows an
 * explosion. 2 s later, nextscene hides the combat UI and starts the closing dialogue. After 8 s a
 * fade begins, and 3 s later finish loads GameComplete, adds 6000 to TotalCash and saves lev15 as
 * 15.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityEngine.SceneManagement;

public class lvl14humhealth : MonoBehaviour {
    public int health;
    public Text HealthText;
    public GameObject fire;
    public GameObject Explosion;
    public GameObject Carbody;
    public GameObject carAI;
    public GameObject nextScene;
    public GameObject CurrentScene;
    public GameObject Sheikh;
    public GameObject Fade;
    public Text SpeehText;

    public GameObject FireButton;
    public GameObject PauseButton;



    // Use this for initialization
    void Start ()
    {
        HealthText.enabled = true;
	}
	
	// Update is called once per frame
	void Update ()
    {

        HealthText.text = "Car Health : " + health;
		// A starting health of 150 shows fire after 50 hits and explodes after 150 hits. Update
		// never turns the fire back off; only nextscene does.
		if(health <= 100)
        {
            fire.SetActive(true);
        }
       

    }

    void OnCollisionEnter(Collision lev10fight)
    {
        if(lev10fight.gameObject.tag == "pdbullet")
        {
            // The ending needs health to land exactly on 0, so the starting value must be
            // positive.
            health = health - 1;
            Debug.Log(health);
        }
        // Only the hit that brings health to 0 schedules nextscene, so bullets that land during the
        // 2 s delay don't repeat the ending and the reward.
        if(lev10fight.gameObject.tag == "pdbullet" && health == 0)
        {
            Invoke("nextscene", 2f);
            Carbody.SetActive(false);
            Explosion.SetActive(true);
            carAI.SetActive(false);

        }
    }
    void nextscene()
    {
        FireButton.SetActive(false);
        fire.SetActive(false);
        HealthText.enabled = false;
        Fade.SetActive(true);
        CurrentScene.SetActive(false);
        nextScene.SetActive(true);
        Destroy(PauseButton);
        Sheikh.GetComponent<Animator>().SetBool("talk", true);
        SpeehText.text = "Lord Mendez : Well Done my boy.... Now they will fear me...";
        Invoke("complete", 8f);
       
    }
    void complete()
    {
        float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("finish", 3);
    }
    void finish()
    {
        SceneManager.LoadScene("GameComplete");
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 6000);
        PlayerPrefs.SetInt("lev15", 15);
    }
}
