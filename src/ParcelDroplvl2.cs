/*
 * Plays the package hand-over when an object tagged Player hits this box. It hides the player,
 * map, UI and pause button, shows the black bar and camera animation, then steps the dialogue
 * through chained Invoke calls. From the hit, drop and talking are both due at 4 seconds, d2 at
 * 10, d3 at 12, d4 at 16, d5 at 19, final at 27 and complete at 29. complete adds 2000 to
 * TotalCash and stores 3 under lev3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ParcelDroplvl2 : MonoBehaviour {


    public Text speech;
    public GameObject Selfblip;
    public GameObject CameraAnimation;
    public GameObject UI;
    public GameObject Bag;
    public GameObject bag2;
    public GameObject Sheikh;
    public GameObject MrJones;
    public GameObject BlackBAr;
    public GameObject MainPlayer;
    public Text Moneytext;
    public GameObject mapsystem;
    public GameObject PauseButton;


    void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        Moneytext.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }
    void OnCollisionEnter(Collision par2lvl2)
    {

        if(par2lvl2.gameObject.tag == "Player")
        {
            
            mapsystem.SetActive(false);
            MainPlayer.SetActive(false);
            BlackBAr.SetActive(true);
            speech.text = "Sheikh : Where's Mr.Jones?";
            // A trigger collider no longer raises OnCollisionEnter, so the dialogue chain starts
            // only once.
            GetComponent<BoxCollider>().isTrigger = true;
            Invoke("drop",4);
            Selfblip.SetActive(false);
            CameraAnimation.SetActive(true);
            UI.SetActive(false);
            Invoke("talking", 4);
            PauseButton.SetActive(false);
        }
    }

    void drop()
    {
        speech.text = null;

    }

    void talking()
    {
        speech.text = "Mr Jones : So you are the new boy Jeorge was talking about";
        Sheikh.gameObject.GetComponent<Animator>().SetBool("talk", true);
        // MrJones plays a legacy Animation clip named Idle_speak2, while Sheikh uses an Animator
        // bool named talk.
        MrJones.gameObject.GetComponent<Animation>().CrossFade("Idle_speak2");
        Invoke("d2", 6);
    }

    void d2()
    {
        speech.text = "Sheikh : Yeah";
        Invoke("d3", 2);
    }

    void d3()
    {
        speech.text = "Mr Jones : Where's my package???";
        Invoke("d4", 4);
    }

    void d4()
    {
        speech.text = "Sheikh : Here you go.......";
        // Bag is hidden and bag2 shown at the same moment as this line.
        Bag.SetActive(false);
        bag2.SetActive(true);
       
        Invoke("d5", 3);
    }
    void d5()
    {
        speech.text = "Mr Jones : Good job Habibi :* im impressed see you around boy. I have something for you";
        Invoke("final", 8);
    }

    void final()
    {
        float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        // complete runs 2 seconds after beginfade(3) here, where the other level endings wait 3.
        Invoke("complete", 2);
    }

    void complete()
    {
        SceneManager.LoadScene("GameComplete");
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 2000);
        PlayerPrefs.SetInt("lev3", 3);
    }
}
