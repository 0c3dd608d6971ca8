/*
 * Runs a drop-off level that ends in a car-bomb cutscene. Start holds an intro message with the
 * HUD hidden, and SCene1 at 11 s gives the player the car, map and blip. When the player collides
 * with this object, a fade starts and RccCanvas is hidden. lightt then plays the farewell,
 * nextscene switches to Scene2, and blast triggers the explosion in slow motion. resume restores
 * speed, loads GameComplete and stores the reward, and each step schedules the next through Invoke
 * by method name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class level16 : MonoBehaviour {

	/// <summary>
	/// Indices 0 to 11 are read directly, so the array needs at least twelve entries. Slots 2 and
	/// 10 only switch their Image.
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
	public GameObject fade3;
	public GameObject MainPlayer;
	public GameObject RccCanvas;
	public Button Lock;

	public GameObject Scene2;
	public GameObject Friend;
	public GameObject Car;
	public GameObject Blast;
	public GameObject CAmera;

	public GameObject Rec;

	void Start () 
	{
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
		SpeechText.text = "Drop your friend at west central park, main boulevard";
		Invoke ("SCene1", 11.0f);
	}

	void Update () 
	{
		CashText.text = "Cash = " + PlayerPrefs.GetInt ("TotalCash").ToString ();
	}

	void SCene1 ()
	{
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

	void OnCollisionEnter (Collision lev16)
	{
		if (lev16.gameObject.tag == "Player") 
		{
			// Turning the collider into a trigger ends collision callbacks from it, so the
			// sequence starts only once.
			GetComponent<BoxCollider> ().isTrigger = true;
			float fadeAmount;
			fadeAmount = GameObject.Find ("Fade").GetComponent <fadeing> ().beginfade (3);
			Destroy (Blip1);
			RccCanvas.SetActive (false);
			Invoke ("lightt", 3.0f);
		}
	}

	void lightt ()
	{
		fade1.SetActive (false);
		fade2.SetActive (true);	
		MainPlayer.SetActive (false);
		PlayerCar.SetActive (false);
		CashText.enabled = false;
		mapsystem.SetActive (false);
		CameraAnimation.SetActive (true);
		Sheikh.gameObject.GetComponent<Animator> ().SetBool("talk", true);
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
		Sheikh.GetComponent<Animator> ().SetBool ("talk", true);
		BlackBar.SetActive (true);
		SpeechText.enabled = true;
		SpeechText.text = "Friend : See you around sheikh......";
		// fading only adds another 3 s, so nextscene runs 8 s after lightt, which is 11 s after
		// the collision.
		Invoke ("fading", 5.0f);
	}

	void fading()
	{
		Invoke ("nextscene", 3.0f);
	}

	void nextscene ()
	{
		CameraAnimation.SetActive (false);
		fade2.SetActive (false);
		fade3.SetActive (true);
		Rec.SetActive (true);
		BlackBar.SetActive (false);
		SpeechText.text = null;
		Scene2.SetActive (true);
		// blast follows 9 s later, 20 s after the collision.
		Invoke ("blast", 9.0f);
	}

	void blast ()
	{
		Blast.SetActive (true);
		Car.SetActive (true);
		CAmera.gameObject.GetComponent<Animator> ().enabled = true;
		CAmera.gameObject.GetComponent<MotionBlur> ().enabled = true;
		Friend.GetComponent<move1> ().enabled = false;
		Friend.GetComponent<Animation> ().CrossFade ("death backward");
		// Halving timeScale slows Invoke timers too, so the 5 s delay to resume lasts 10 real
		// seconds.
		Time.timeScale = 0.5f;
		Invoke ("resume", 5.0f);
	}

	void resume ()
	{
		// timeScale is global and survives scene loads, so it is reset before GameComplete loads.
		Time.timeScale = 1.0f;
		SceneManager.LoadScene ("GameComplete");
		// These writes run because the load only applies on the next frame. TotalCash gains 5000
		// and lev17 becomes 17.
		PlayerPrefs.SetInt ("TotalCash", PlayerPrefs.GetInt ("TotalCash") + 5000); 
		PlayerPrefs.SetInt ("lev17", 17);
	}
}
