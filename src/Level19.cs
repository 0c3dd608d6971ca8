/*
 * Scripts the phone briefing and the switch into helicopter play for one level. Start shows a
 * ringing phone with the HUD hidden. The public CAllpick plays two informer lines, and SCene1 then
 * returns control with a blip to drive to. When the player collides with this object, a fade
 * starts; 3 s later lightt shows the briefing over CameraAnimation and activates BombingScene. 11
 * s after that, BOmbScene hides the cutscene and the general UI and enables the helicopter and its
 * controls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level19 : MonoBehaviour {

	public GameObject ui;
	public GameObject CallButton;
	public GameObject ring;
	/// <summary>
	/// Indices 0 to 11 are used, so at least twelve entries are needed. Slots 2 and 10 toggle only
	/// their Image.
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
	public GameObject mobile;
	public GameObject Helicontrols;
	public GameObject BombingScene;
	public GameObject HeliCopter;

	void Start () 
	{
		Sheikh.GetComponent<Animator> ().SetBool ("talk", true);
		MainPlayer.SetActive (false);
		ring.SetActive (true);
		CallButton.SetActive (true);
		Lock.interactable = false;
		mapsystem.SetActive (false);
		PlayerCar.SetActive (false);
		UIButtos [0].SetActive (false);
		UIButtos [1].SetActive (false);
		UIButtos [2].GetComponent<Image> ().enabled = false;
		UIButtos [3].SetActive (false);
		UIButtos [4].SetActive (false);
		UIButtos [5].SetActive (false);
		UIButtos [6].SetActive (false);
		UIButtos [7].SetActive (false);
		UIButtos [8].SetActive (false);
		UIButtos [9].SetActive (false);
		UIButtos [10].GetComponent<Image> ().enabled = false;
		UIButtos [11].SetActive (false);
		CashText.enabled = false;
		BlackBar.SetActive (true);
		SpeechText.text = "Pick Up the phone";
	}

	void Update () 
	{
		CashText.text = "Cash = " + PlayerPrefs.GetInt ("TotalCash").ToString ();
	}

	void OnCollisionEnter (Collision lev19)
	{
		if (lev19.gameObject.tag == "Player") 
		{
			// As a trigger, the collider gives no more collision callbacks, so this branch runs
			// only once.
			GetComponent<BoxCollider> ().isTrigger = true;
			float fadeAmount;
			// This throws unless an active object named Fade with a fadeing component exists. The
			// result is unused.
			fadeAmount = GameObject.Find ("Fade").GetComponent <fadeing> ().beginfade (3);
			Destroy (Blip1);
			Invoke ("lightt", 3.0f);
		}
	}

	void lightt ()
	{
		CameraAnimation.SetActive (true);
		fade1.SetActive (false);
		fade2.SetActive (true);	
		MainPlayer.SetActive (false);
		PlayerCar.SetActive (false);
		CashText.enabled = false;
		mapsystem.SetActive (false);
		CameraAnimation.SetActive (true);
		BlackBar.SetActive (true);
		SpeechText.text = "Place these C4 bombs on each floor of the parking lot using an RC helicopter.....";
		UIButtos [0].SetActive (false);
		UIButtos [1].SetActive (false);
		UIButtos [2].GetComponent<Image> ().enabled = false;
		UIButtos [3].SetActive (false);
		UIButtos [4].SetActive (false);
		UIButtos [5].SetActive (false);
		UIButtos [6].SetActive (false);
		UIButtos [7].SetActive (false);
		UIButtos [8].SetActive (false);
		UIButtos [9].SetActive (false);
		UIButtos [10].GetComponent<Image> ().enabled = false;
		UIButtos [11].SetActive (false);
		BombingScene.SetActive (true);
		SpeechText.enabled = true;
		// The briefing text and BombingScene run for 11 s before BOmbScene replaces the view.
		Invoke ("BOmbScene", 11.0f);
	}

	void BOmbScene ()
	{
		CameraAnimation.SetActive (false);
		HeliCopter.SetActive (true);
		BlackBar.SetActive (false);
		SpeechText.text = null;
		Helicontrols.SetActive (true);
		// MainPlayer was already hidden in lightt; setting it again keeps the on-foot player out
		// while the helicopter is active.
		MainPlayer.SetActive (false);
		ui.SetActive (false);
	}

	public void CAllpick ()
	{
		Sheikh.GetComponent<Animator> ().SetBool("call", true);
		mobile.SetActive (true);
		CallButton.SetActive (false);	
		SpeechText.text = "Informer : Lord Mendez has arranged a meeting with his collegues at Central Parking lot..... ";
		// d22 follows at 6 s, and SCene1 runs 5.1 s after that, which is 11.1 s after the answer.
		Invoke ("d22", 6.0f);
		ring.SetActive (false);
	}

	void d22()
	{
		SpeechText.text = " Informer : you understand what im talking about....????";
		Invoke ("SCene1", 5.1f);
	}

	void SCene1 ()
	{
		// Sheikh is destroyed here, so CAllpick, which animates it, must not run after this point.
		Destroy (Sheikh);
		MainPlayer.SetActive (true);
		mapsystem.SetActive (true);
		PlayerCar.SetActive (true);
		Blip1.SetActive (true);
		SpeechText.text = null;
		BlackBar.SetActive (false);
		UIButtos [0].SetActive (true);
		UIButtos [1].SetActive (true);
		UIButtos [2].GetComponent<Image> ().enabled = true;
		UIButtos [3].SetActive (true);
		UIButtos [4].SetActive (true);
		UIButtos [5].SetActive (true);
		UIButtos [6].SetActive (true);
		UIButtos [7].SetActive (true);
		UIButtos [8].SetActive (true);
		UIButtos [9].SetActive (true);
		UIButtos [10].GetComponent<Image> ().enabled = true;
		UIButtos [11].SetActive (true);
		CashText.enabled = true;
	}
}
