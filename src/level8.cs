/*
 * Runs the meeting level that ends with a cash reward and the lev9 key. Start hides the player
 * car, three extra cars and the HUD behind a briefing. SCene1 brings back the player car, map,
 * blip and HUD after eleven seconds. When the player hits this object, a fade starts and the blip
 * is destroyed. Three seconds later, lightt hides the player and HUD, shows the cutscene camera
 * and the three extra cars, and starts the caption chain. light2 fades out thirty seconds after
 * lightt, and complete loads GameComplete three seconds later and adds 5000 cash.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Car;

public class Level8 : MonoBehaviour {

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

    /// <summary>
    /// These cars stay hidden from Start until lightt, so they appear only in the cutscene; SCene1
    /// does not show them.
    /// </summary>
    public GameObject playerCar2;
    public GameObject playerCar3;
    public GameObject playerCar4;

    void Start () {
        Lock.interactable = false;
        mapsystem.SetActive(false);
        PlayerCar.SetActive(false);
        playerCar2.SetActive(false);
        playerCar3.SetActive(false);
        playerCar4.SetActive(false);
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
        SpeechText.text = "Go and meet Lord Mendez at dubai royal residence";
        // The briefing stays on screen for eleven seconds before SCene1 hands control back.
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
        if (lev5.gameObject.tag == "Player")
        {
            // Turning the collider into a trigger stops repeat collision callbacks, so the fade,
            // blip removal and lightt are scheduled once.
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            Destroy(Blip1);
            // The three-second delay matches the argument passed to beginfade above.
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
        playerCar2.SetActive(true);
        playerCar3.SetActive(true);
        playerCar4.SetActive(true);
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
        // From this call, d1 to d5 change the caption at 5, 10, 13.5, 18.5 and 22 seconds, and
        // light2 at 30 seconds starts the final fade.
        Invoke("light2", 30f);
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Sheikh : hello Gentlemen";
        Invoke("d1", 5f);
    }
    void d1()
    {
        SpeechText.text = "Lord Mendez : i knew you will come...... Glad to see you boy";
        Invoke("d2", 5f);
    }
    void d2()
    {
        SpeechText.text = "Sheikh : what can i do for you???";
        Invoke("d3", 3.5f);
    }
    void d3()
    {
        SpeechText.text = "Lord Mendez : Get youself a ride first... You will need it ";
        Invoke("d4", 5f);
    }
    void d4()
    {
        SpeechText.text = "Sheikh : Alright Then i'll find one.........i'll see you later";
        // The d4 Animator bool is set with the Sheikh's parting line and cleared 3.5 seconds later
        // in d5, which schedules nothing further.
        Sheikh.gameObject.GetComponent<Animator>().SetBool("d4", true);
        Invoke("d5", 3.5f);
    }
    void d5()
    {
        SpeechText.text = "Lord Mendez : Good !!! See you then..";
        Sheikh.gameObject.GetComponent<Animator>().SetBool("d4", false);
    }
    void light2()
    {
        // The object is looked up by name each time, so whichever active object is named Fade at
        // this moment receives beginfade(3); the returned value is not used.
        float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("complete", 3f);
    }
    void complete()
    {
        // The writes after LoadScene still run because the new scene loads later in the frame;
        // TotalCash of 0 becomes 5000.
        SceneManager.LoadScene("GameComplete");
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 5000);
        PlayerPrefs.SetInt("lev9", 9);
    }
}
