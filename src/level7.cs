/*
 * Runs the delivery level, which pays its cash reward only at the end. Start hides the HUD and
 * shows the briefing, and SCene1 restores the HUD and blip after eleven seconds. A collision with
 * the player starts a fade and removes the blip, and lightt runs three seconds later. lightt
 * starts the Sheikh cutscene and its caption chain. light2 fades out thirty seconds after lightt,
 * and complete loads GameComplete, adds 5000 to TotalCash and stores lev8.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Car;

public class Level7 : MonoBehaviour {

    /// <summary>
    /// Indices 0 to 11 are used, so the array must hold at least twelve objects. Start, SCene1 and
    /// lightt must be kept in step when entries change.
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

    public GameObject fade1;
    public GameObject fade2;
    public GameObject MainPlayer;

    public Button Lock;

    void Start() {
        Lock.interactable = false;
        mapsystem.SetActive(false);
        PlayerCar.SetActive(false);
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
        SpeechText.text = "deliver the gun to Lord Mendez at dubai royal residence";
        // SCene1 is found by its string name, so it must keep that exact spelling.
        Invoke("SCene1", 11f);
    }
    void Update()
    {
        CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }
    void SCene1()
    {
        mapsystem.SetActive(true);
        PlayerCar.SetActive(true);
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
    void OnCollisionEnter(Collision lev5)
    {
        // Only the Player tag starts the delivery; other collisions leave the collider solid and
        // can still trigger it later.
        if (lev5.gameObject.tag == "Player")
        {
            // Switching to a trigger ends collision callbacks from this box, so the cutscene is
            // scheduled once.
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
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
        // Both chains run on their own timers from this call: light2 at 30 seconds, and captions
        // at 5, 10, 13.5, 18.5 and 22 seconds through d1 to d5.
        Invoke("light2", 30f);
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Sheikh : Morning Lord Mendez";
        Invoke("d1", 5f);
    }
    void d1()
    {
        SpeechText.text = "Lord Mendez : Brought my package???";
        Invoke("d2", 5f);
    }
    void d2()
    {
        SpeechText.text = "Sheikh : Yeah !!!";
        // Sets the d2 Animator bool on Sheikh. d3 clears it 3.5 seconds later, d4 sets it again
        // and d5 clears it, so the bool is on only while the Sheikh's lines show.
        Sheikh.gameObject.GetComponent<Animator>().SetBool("d2", true);
        Invoke("d3", 3.5f);
    }
    void d3()
    {
        SpeechText.text = "Lord Mendez : Great!!!! Im impressed boy.......See you around  i have something for you....";
        Sheikh.gameObject.GetComponent<Animator>().SetBool("d2", false);
        Invoke("d4", 5f);
    }
    void d4()
    {
        SpeechText.text = "Sheikh : Any time Sir....";
        Sheikh.gameObject.GetComponent<Animator>().SetBool("d2", true);
        Invoke("d5", 3.5f);
    }
    void d5()
    {
        SpeechText.text = "Lord Mendez : Ya-ALLAH Habibi ";
        Sheikh.gameObject.GetComponent<Animator>().SetBool("d2", false);
    }
    void light2()
    {
        float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("complete", 3f);
    }
    void complete()
    {
        // LoadScene takes effect later in the frame, so the PlayerPrefs writes below still run;
        // with 2000 stored, TotalCash becomes 7000.
        SceneManager.LoadScene("GameComplete");
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 5000);
        PlayerPrefs.SetInt("lev8", 8);
    }
}
