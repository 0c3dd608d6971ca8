/*
 * Runs the next mission with the same pattern: an 11-second intro caption, after which the map,
 * four cars, HUD and Blip1 are enabled. A collision from an object tagged Player starts a fade and
 * destroys Blip1. Three seconds later it switches to a cutscene whose dialogue steps chain through
 * Invoke by method name. The last steps fade out, load the GameComplete scene and write the reward
 * and a progress value to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Opsive.ThirdPersonController;

public class Level11 : MonoBehaviour
{
    /// <summary>
    /// Needs at least twelve entries; entries 2 and 10 are hidden by disabling their Image
    /// component, the others by SetActive.
    /// </summary>
    public GameObject[] UIButtos;
    public GameObject Blip1;
    public GameObject CameraAnimation;
    public GameObject mapsystem;
    public Text CashText;
    public GameObject BlackBar;
    public Text SpeechText;
    public GameObject PlayerCar;
    public GameObject Sheikh;
    public GameObject fade1, fade2;
    public GameObject MainPlayer;
    public Button Lock;
    public GameObject Playercar2;
    public GameObject Playercar3;
    public GameObject Playercar4;
    // Start is called before the first frame update
    void Start()
    {
        // Lock stays non-interactable for the whole level; no method here changes it.
        Lock.interactable = false;
        mapsystem.SetActive(false);
        PlayerCar.SetActive(false);
        // The three extra cars are hidden and shown together with PlayerCar in Start, SCene1 and
        // lightt.
        Playercar2.SetActive(false);
        Playercar3.SetActive(false);
        Playercar4.SetActive(false);
        UIButtos[0].SetActive(false);
        UIButtos[1].SetActive(false);
        UIButtos[2].GetComponent<Image>().enabled = false;
        UIButtos[3].SetActive(false);
        UIButtos[4].SetActive(false);
        UIButtos[5].SetActive(false);
        UIButtos[6].SetActive(false);
        UIButtos[7].SetActive(false);
        UIButtos[8].SetActive(false);
        UIButtos[9].SetActive(false);
        UIButtos[10].GetComponent<Image>().enabled = false;
        UIButtos[11].SetActive(false);
        CashText.enabled = false;
        BlackBar.SetActive(true);
        SpeechText.text = "Go and meet lord mendez at his residence he will assign you your next tasks";
        Invoke("SCene1", 11f);
    }

    // Update is called once per frame
    void Update()
    {
        CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }

    void SCene1()
    {
        mapsystem.SetActive(true);
        PlayerCar.SetActive(true);
        Playercar2.SetActive(true);
        Playercar3.SetActive(true);
        Playercar4.SetActive(true);

        Blip1.SetActive(true);
        SpeechText.text = null;
        BlackBar.SetActive(false);
        UIButtos[0].SetActive(true);
        UIButtos[1].SetActive(true);
        UIButtos[2].GetComponent<Image>().enabled = true;
        UIButtos[3].SetActive(true);
        UIButtos[4].SetActive(true);
        UIButtos[5].SetActive(true);
        UIButtos[6].SetActive(true);
        UIButtos[7].SetActive(true);
        UIButtos[8].SetActive(true);
        UIButtos[9].SetActive(true);
        UIButtos[10].GetComponent<Image>().enabled = true;
        UIButtos[11].SetActive(true);
        CashText.enabled = true;
    }

    void OnCollisionEnter(Collision lev11)
    {
        if (lev11.gameObject.tag == "Player")
        {
            // Making the collider a trigger ends collision callbacks, so the fade and cutscene
            // start only once.
            GetComponent<BoxCollider>().isTrigger = true;
            float speed = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            // Blip1 is destroyed at contact here, not at the end of the cutscene.
            Destroy(Blip1);
            Invoke("lightt", 3f);
        }
    }

    void lightt()
    {
        fade1.SetActive(false);
        fade2.SetActive(true);
        MainPlayer.SetActive(false);
        PlayerCar.SetActive(false);
        Playercar2.SetActive(false);
        Playercar3.SetActive(false);
        Playercar4.SetActive(false);

        CashText.enabled = false;
        mapsystem.SetActive(false);
        CameraAnimation.SetActive(true);
        UIButtos[0].SetActive(false);
        UIButtos[1].SetActive(false);
        UIButtos[2].GetComponent<Image>().enabled = false;
        UIButtos[3].SetActive(false);
        UIButtos[4].SetActive(false);
        UIButtos[5].SetActive(false);
        UIButtos[6].SetActive(false);
        UIButtos[7].SetActive(false);
        UIButtos[8].SetActive(false);
        UIButtos[9].SetActive(false);
        UIButtos[10].GetComponent<Image>().enabled = false;
        UIButtos[11].SetActive(false);
        Sheikh.GetComponent<Animator>().SetBool("talk", true);
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Lord Mendez : you are in the headlines sheikh........";
        Invoke("d1", 5f);
    }

    void d1()
    {
        SpeechText.text = "Sheikh : What ?!!!! Really !!! ";
        Invoke("d2", 3.5f);
    }
    void d2()
    {
        SpeechText.text = "Lord Mendez : You Killed that Bastard.....";
        Invoke("d3", 3.5f);
    }
    void d3()
    {
        SpeechText.text = "Sheikh : Yeah !!! but there is a problem...";
        // The d2 Animator flag is set here and cleared in d4, so it stays on for the 5 seconds
        // this step waits.
        Sheikh.gameObject.GetComponent<Animator>().SetBool("d2", true);
        Invoke("d4", 5f);
    }
    void d4()
    {
        SpeechText.text = "Lord Mendez : Now What??";
        Sheikh.gameObject.GetComponent<Animator>().SetBool("d2", false);
        Invoke("d5", 3.5f);
    }
    void d5()
    {
        SpeechText.text = "Sheikh : Mr jones ran away...";
        Invoke("d6", 3.5f);
    }
    void d6()
    {
        SpeechText.text = "Lord Mendez : O dont worry i'll take care of that... Now listen....";
        Invoke("d7", 5f);
    }
    void d7()
    {
        SpeechText.text = "Lord Mendez : A very close friend of mine is coming to dubai for a very important meeting.... he will be here for two days... ";
        // The longest line gets the longest pause: 12 seconds before d8.
        Invoke("d8", 12f);
    }
    void d8()
    {
        SpeechText.text = "Lord Mendez : You have to take care of him.... make sure he reach the meeting place safely....";
        Invoke("d9", 5f);
    }
    void d9()
    {
        SpeechText.text = "Sheikh : Alright Lord !!! Consider it done....";
        Invoke("d10", 5f);
    }
    void d10()
    {
        SpeechText.text = "Lord Mendez : Excellent my boy...";
        // Counting from lightt, d1 to d10 run at 5, 8.5, 12, 17, 20.5, 24, 29, 41, 46 and 51
        // seconds; light2 follows at 56 and complete at 59.
        Invoke("light2", 5f);
    }
    void light2()
    {
        // Starts a second fade and waits the same 3 seconds before complete.
        float speed = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("complete",3f);
    }
    void complete()
    {
        // Level Unlock
        SceneManager.LoadScene("GameComplete");
        // SceneManager.LoadScene finishes on the next frame, so these writes still run in this
        // call. Example: with TotalCash 2000 the stored value becomes 7000.
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 5000);
        // Stores 12 under lev12; this class never reads that key back.
        PlayerPrefs.SetInt("lev12", 12);
    }



}
