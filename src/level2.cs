/*
 * Plays a meeting cutscene when the player reaches this object, then hands back control with the
 * parcel to collect. The collision hides the HUD and map and starts a fade. At 3 s, Light swaps
 * MainPlayer for the cutscene Player and camera, and activelight shows Fader. At 9 s, stop begins
 * a dialogue that runs through d2 to d7, and at 32 s Simple restores the HUD, player and map.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level2 : MonoBehaviour {
	public GameObject MainPlayer;
	public GameObject Player;
	public GameObject Client;
	public GameObject Fader;
	public GameObject OriginalFader;
	public GameObject CAmera;
	public GameObject[] UIButtos;
	public Text Speech;
	public string human;
	public GameObject Blip;
	public GameObject parcel;
	public GameObject BlackBAr;
	public Text Moneytext;
	public GameObject mapsystem;
	public Button Lock;


	void Start () {
		Lock.interactable = false;
	}
	
	// Update is called once per frame
	void Update () {
		Moneytext.text = "Cash = " + PlayerPrefs.GetInt ("TotalCash").ToString();
	}

	void OnCollisionEnter (Collision lev1)
	{
		if (lev1.gameObject.tag == "Player") 
		{
			Moneytext.enabled = false;
			mapsystem.SetActive (false);
			// Disabling the collider stops any further collision here, so the timers below are
			// scheduled only once.
			GetComponent<BoxCollider> ().enabled = false;
			Destroy (Blip);
			float fadeAmount;
			fadeAmount = GameObject.Find ("Fade").GetComponent <fadeing> ().beginfade (3);
			Invoke ("Light", 3.0f);
			Invoke ("activelight", 3.0f);
			// Dialogue timing from the collision: stop at 9 s, d2 at 13, d3 at 15, d4 at 20, d5 at
			// 24, d6 at 27 and d7 at 29. This leaves the last line up for 3 s before Simple clears
			// it at 32.
			Invoke ("stop", 9.0f);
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
			Invoke ("Simple", 32.0f);
		}
	}

	void Light ()
	{
		Player.SetActive (true);
		MainPlayer.SetActive (false);
		// OriginalFader is destroyed here while activelight enables Fader at the same 3 s mark, so
		// one fade object replaces the other.
		Destroy (OriginalFader);
		CAmera.SetActive (true);
	}
	void activelight ()
	{
		Fader.SetActive (true);
	}
	void stop () 
	{
		BlackBAr.SetActive (true);
		human =  "So!!! Ready to do some serious work??? ";
		// The speaker prefix is added only to the displayed text, so human itself holds just the
		// line.
		Speech.text = "Dealer : " + human;
		Invoke ("d2", 4.0f);

		Player.gameObject.GetComponent<Animator> ().SetBool ("talk", true);
		Client.gameObject.GetComponent<Animation> ().CrossFade ("Idle_speak2");
	}
	void Simple()
	{
		BlackBAr.SetActive (false);
		Speech.text = null;
		Moneytext.enabled = true;
		parcel.SetActive (true);
		CAmera.SetActive (false);
		MainPlayer.SetActive (true);
		Player.SetActive (false);
		Client.SetActive (false);
		mapsystem.SetActive (true);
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
	}
	void complete()
	{
		SceneManager.LoadScene ("GameComplete");
	}

	void d2 ()
	{
		human = "Yeah";
		Speech.text = "Sheikh : " + human;
		Invoke ("d3", 2.0f);
	}
	void d3 () 
	{
		human = "Alright Listen Carefully!!! There is a package placed at 12 St.louis at the end of the road ";
		Speech.text = "Dealer : " + human;
		Invoke ("d4", 5.0f);
	}
	void d4 () 
	{
		human = "Get that package and deliver it to Mr.Jones at Central Park";
		Speech.text = "Dealer : " + human;
		Invoke ("d5", 4.0f);
	}
	void d5 () 
	{
		human = "Sure you can handle this??";
		Speech.text = "Dealer : " + human;
		Invoke ("d6", 3.0f);
	}
	void d6 () 
	{
		human = "Yeah No Problem";
		Speech.text = "Sheikh : " + human;
		Invoke ("d7", 2.0f);
	}
	void d7 ()
	{
		human = "Alright then! Good luck";
		Speech.text = "Dealer : " + human;
	}
}
