/*
 * Runs a meeting level that charges cash on arrival. Start hides the driving HUD and map behind a
 * black-bar briefing, and eleven seconds later SCene1 restores them and shows the destination
 * blip. When the player hits this object, a fade starts, the blip is removed and 5000 cash is
 * charged. Three seconds later, lightt swaps to a camera-animation cutscene whose captions advance
 * through d1 to d5 every five seconds. light2 fades again thirty seconds after lightt, and
 * complete loads GameComplete and stores the lev7 key. Every delay uses Invoke with the method
 * name as a string, so renaming a method stops the chain without a compile error.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Car;

public class Level6 : MonoBehaviour {

    /// <summary>
    /// UIButtos needs at least twelve entries. Start, SCene1 and lightt toggle the same indices,
    /// and for 2 and 10 they only switch the Image, so those objects stay active.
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
        SpeechText.text = "Go to 22 Industrial Area, Downtown....... A weapon dealer is waiting for you there......";
        Invoke("SCene1", 11f);
    }
	void Update () {
        // The text is rebuilt every frame from PlayerPrefs, so the deduction in OnCollisionEnter
        // shows at once while the text is enabled.
        CashText.text = "Cash = " + PlayerPrefs.GetInt ("TotalCash").ToString ();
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
            // A trigger collider no longer raises OnCollisionEnter, which keeps the charge from
            // being taken twice.
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            // GameObject.Find only sees active objects and returns null otherwise, so an active
            // object named Fade with a fadeing component must exist here.
            float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            Destroy(Blip1);
            Invoke("lightt", 3f);
            // GetInt returns 0 for a missing key, so a fresh save drops to -5000; with 12000
            // stored, 7000 remains.
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 5000);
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
        // Timed from this call, the captions change at 5, 10, 15, 20 and 25 seconds, light2 fades
        // out at 30, and complete follows at 33.
        Invoke("light2", 30f);
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Sheikh : so you'r the gun dealer???";
        Invoke("d1", 5f);
    }
    void d1()
    {
        SpeechText.text = "Gun Dealer : Yeah!!!";
        Invoke("d2", 5f);
    }
    void d2()
    {
        SpeechText.text = "Sheikh : What you have for me ";
        Invoke("d3", 5f);
    }
    void d3()
    {
        SpeechText.text = "Gun Dealer : This M14 22 Caliber Rifle";
        Invoke("d4", 5f);
    }
    void d4()
    {
        SpeechText.text = "Sheikh : How much for this shit???";
        Invoke("d5", 5f);
    }
    void d5()
    {
        SpeechText.text = "Dealer : Only 3 grands";
    }
    void light2()
    {
        float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("complete", 3f);
    }
    void complete()
    {
        SceneManager.LoadScene("GameComplete");
        PlayerPrefs.SetInt("lev7", 7);
    }
}
