/*
 * Ends a level with a car hand-over cutscene. A collision from an object tagged Player or c1 hides
 * this object's children and the pause button, starts a fade, and chains timed steps through
 * Invoke. SCene runs three seconds later and swaps the gameplay objects for the Scene2 cutscene
 * and its caption. lightq fades again fifteen seconds after that, and complete follows three
 * seconds later to load GameComplete and save the reward and progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public class DropLevel9 : MonoBehaviour {

    public GameObject Scene2;
    public GameObject Fade;
    public GameObject UI;
    public GameObject MainPlayer ;
    public GameObject rcc;
    public Text SpeechText;
    public GameObject OriginalFade;
    public GameObject BlackBar;
    public GameObject Mapsystem;
    public GameObject PlayerCar;
    public GameObject pausebutton;

	void Start () {
	
	}
	void Update () {
	
	}
    void OnCollisionEnter(Collision droplvl9)
    {
        if (droplvl9.gameObject.tag == "Player" || droplvl9.gameObject.tag == "c1")
        {
            // Turning the box into a trigger stops further collision callbacks from it, so the
            // sequence starts only once.
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            // GetChild throws if the object has fewer than seven children, so children at indices
            // 0 to 6 must exist.
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            gameObject.transform.GetChild(1).gameObject.SetActive(false);
            gameObject.transform.GetChild(2).gameObject.SetActive(false);
            gameObject.transform.GetChild(3).gameObject.SetActive(false);
            gameObject.transform.GetChild(4).gameObject.SetActive(false);
            gameObject.transform.GetChild(5).gameObject.SetActive(false);
            gameObject.transform.GetChild(6).gameObject.SetActive(false);
            float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            pausebutton.SetActive(false);

            // Invoke finds the method by its string name, so renaming SCene silently breaks the
            // chain.
            Invoke("SCene", 3f);
        }
    }
    void SCene()
    {
        PlayerCar.SetActive(false);
        Mapsystem.SetActive(false);
        OriginalFade.SetActive(false);
        SpeechText.enabled = true;
        MainPlayer.SetActive(false);
        Fade.SetActive(true);
        UI.SetActive(false);
        Scene2.SetActive(true);
        BlackBar.SetActive(true);
        SpeechText.text = "This Car is now available in front of your house.....You own this car now....... you can use it whenever you want ";
        // Timed from the hit: SCene at 3 seconds, lightq at 18, complete at 21.
        Invoke("lightq", 15f);
        rcc.SetActive(false);
    }
    void lightq()
    {
        float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("complete", 3f);
    }
    void complete()
    {
        SceneManager.LoadScene("GameComplete");
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 4000);
        PlayerPrefs.SetInt("lev10", 10);
    }
}
