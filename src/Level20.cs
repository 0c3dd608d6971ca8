/*
 * Runs the closing sequence: after an 11 second briefing the player drives to a marked spot, and
 * touching this object starts a timed cutscene of camera animation, scene swap and explosion.
 * pausing then slows time to one hundredth and shows end titles over a grayscale image, and light2
 * restores normal speed, fades and, through complete, loads GameComplete with a cash reward.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level20 : MonoBehaviour {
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
	public GameObject scene1;
	public GameObject scene2;
	public GameObject Plane;
	public GameObject explosion;
	public GameObject PlaneParent;
	public GameObject GreyCamera;
	// Use this for initialization
	void Start () 
	{
	Lock.interactable = false;
	mapsystem.SetActive(false);
	PlayerCar.SetActive(false);
	// UIButtos needs at least 12 entries, with entries 2 and 10 toggled through their Image
	// component, as in SCene1 and lightt.
	UIButtos[0].SetActive (false);
	UIButtos[1].SetActive (false);
	UIButtos[2].GetComponent<Image> ().enabled = false;
	UIButtos[3].SetActive (false);
	UIButtos[4].SetActive (false);
	UIButtos[5].SetActive (false);
	UIButtos[6].SetActive (false);
	UIButtos[7].SetActive (false);
	UIButtos[8].SetActive (false);
	UIButtos[9].SetActive (false);
	UIButtos[10].GetComponent<Image> ().enabled = false;
	UIButtos[11].SetActive (false);
	CashText.enabled = false;
	BlackBar.SetActive(true);
	SpeechText.text = "Dubai is a dangerous place for you now..... Go to dubai beach airport and fly to another city....";
	Invoke("SCene1",11f);
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash");

	
	}


	void SCene1()
	{
	mapsystem.SetActive(true);
	PlayerCar.SetActive(true);
	Blip1.SetActive(true);
	SpeechText.text = null;
	BlackBar.SetActive(false);
	UIButtos[0].SetActive (true);
	UIButtos[1].SetActive (true);
	UIButtos[2].GetComponent<Image> ().enabled = true;
	UIButtos[3].SetActive (true);
	UIButtos[4].SetActive (true);
	UIButtos[5].SetActive (true);
	UIButtos[6].SetActive (true);
	UIButtos[7].SetActive (true);
	UIButtos[8].SetActive (true);
	UIButtos[9].SetActive (true);
	UIButtos[10].GetComponent<Image> ().enabled = true;
	UIButtos[11].SetActive (true);
	CashText.enabled = true;
	}

	void OnCollisionEnter(Collision lev5)
	{
		if(lev5.gameObject.tag == "Player")
		{
		// As a trigger the collider stops raising OnCollisionEnter, so only the first contact
		// starts the cutscene.
		gameObject.GetComponent<BoxCollider>().isTrigger = true;
		float a = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
		Destroy(Blip1);
		Invoke("lightt",3f);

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
	UIButtos[0].SetActive (false);
	UIButtos[1].SetActive (false);
	UIButtos[2].GetComponent<Image> ().enabled = false;
	UIButtos[3].SetActive (false);
	UIButtos[4].SetActive (false);
	UIButtos[5].SetActive (false);
	UIButtos[6].SetActive (false);
	UIButtos[7].SetActive (false);
	UIButtos[8].SetActive (false);
	UIButtos[9].SetActive (false);
	UIButtos[10].GetComponent<Image> ().enabled = false;
	UIButtos[11].SetActive (false);
	// Measured from the contact, lightt runs at 3 seconds, ndscene at 7, blast at 12 and pausing
	// at 12.7.
	Invoke("ndscene",4f);
	}

	void ndscene()
	{
	scene1.SetActive(false);
	scene2.SetActive(true);
	Invoke("blast",5f);
	}
	void blast()
	{
	explosion.SetActive(true);
	Plane.SetActive(false);
	Invoke("pausing",.7f);
	}

	void pausing()
	{
	// Invoke delays are counted in scaled time, and timeScale is set to 0.01 just below, so
	// light2's 0.2 seconds take about 20 real seconds and d1's call to d2 after 0.1 takes about
	// 10.
	Invoke("d1", 0f);
	Invoke("light2",.2f);
	Time.timeScale = .01f;
	// Stopping the plane's Animator freezes its flight path while the grayscale effect is on.
	PlaneParent.gameObject.GetComponent<Animator>().enabled = false;
	GreyCamera.gameObject.GetComponent<GrayscaleEffect>().enabled = true;
	}
	void d1()
	{
	BlackBar.SetActive(true);
	SpeechText.enabled = true;
	SpeechText.text = "Behind Every Great Fortune There Is A Crime (Honore de Balzac)";
	Invoke("d2", .1f);
	}
	void d2()
	{
	SpeechText.text = "TO BE CONTINUED.....";
	Invoke("d3", 5f);
	}
	void d3()
	{
	SpeechText.text = "Dealer : I think you have enough money to buy a gun....";
	Invoke("d4", 5f);
	}
	void d4()
	{
	SpeechText.text = "Sheikh : What hell are you talking about ???? No Way..";
	Invoke("d5", 5f);
	}
	void d5()
	{
	SpeechText.text = "Dealer : you heard it boy...";
	}

	void light2()
	{
	// Normal speed is restored before the fade, so complete runs 3 real seconds later.
	Time.timeScale = 1f;
	float a = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
	Invoke("complete",3f);
	}
	void complete()
	{
	
	SceneManager.LoadScene("GameComplete");
		
	// This write runs after LoadScene because the method continues to its end; TotalCash gains
	// 5000.
	PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 5000);
		
	}
}
