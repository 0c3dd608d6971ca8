/*
 * Runs a sniper mission in three stages. Start hides the map, car and HUD behind a black bar for
 * an 11 second briefing, after which SCene1 brings them back. Touching this object with the player
 * fades the screen, and 3 seconds later cameraanim hides the HUD again for an 11 second cutscene
 * before action1 switches to the sniper view. bulletfire fires one shot and hides its button until
 * idle shows it again half a second later.
 */
using UnityEngine;
using UnityEngine.UI;


public class Level18 : MonoBehaviour {
public GameObject SniperStock;
	public GameObject SniperButton;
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
	public Button Lock;
	public GameObject ActionScene;
		public Rigidbody Bullet;
		public Transform BarrelEnd;
	public GameObject Sound;
	public GameObject  	sniperCaemra;
	public GameObject ZoomButton;
	// Use this for initialization
	void Start () 
	{
	Lock.interactable = false;
	mapsystem.SetActive(false);
	PlayerCar.SetActive(false);
	// UIButtos needs at least 12 entries; entries 2 and 10 are shown and hidden through their
	// Image component while the others are toggled as whole objects, and SCene1 and cameraanim
	// repeat the same pattern.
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
	SpeechText.text = "Informer : Alen is having a meeting with local buisness men at century tower roof top.......";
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
		// Once the collider becomes a trigger it no longer raises OnCollisionEnter, so the
		// cutscene starts only on the first contact.
		gameObject.GetComponent<BoxCollider>().isTrigger = true;
		float b = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
		Destroy(Blip1);
		Invoke("cameraanim",3f);
		

		}

	}

	void cameraanim()
	{
	fade1.SetActive(false);
	fade2.SetActive(true);
	CameraAnimation.SetActive(true);
	Sheikh.GetComponent<Animator>().SetBool("talk",true);
	Lock.interactable = false;
	mapsystem.SetActive(false);
	PlayerCar.SetActive(false);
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
	SpeechText.text = "Sheikh : In the name of my friend.......";
		Invoke("action1",11f);
		
	}

	void action1()
	{
	ZoomButton.SetActive(true);
	BlackBar.SetActive(false);
	SpeechText.text = null;
	fade2.SetActive(false);
	fade3.SetActive(true);
	ActionScene.SetActive(true);
	CameraAnimation.SetActive(false);
	SniperStock.SetActive(true);
	SniperButton.SetActive(true);

	}

	public void bulletfire()
	{
	Rigidbody new_bullet1;
	new_bullet1 = Instantiate(Bullet, BarrelEnd.position, BarrelEnd.rotation) as Rigidbody;
	// The bullet is pushed with a force of 20000 along BarrelEnd.forward, the same value
	// EnemyFunctions1.fire uses.
	new_bullet1.AddForce(BarrelEnd.forward * 20000);
	Instantiate(Sound);
	// Hiding the button until idle runs half a second later allows one shot per half second while
	// the sniper camera's Animator plays.
	SniperButton.SetActive(false);
	sniperCaemra.gameObject.GetComponent<Animator>().enabled = true;
	Invoke("idle",.5f);
	}
	void idle()
	{
	sniperCaemra.gameObject.GetComponent<Animator>().enabled = false;
	SniperButton.SetActive(true);
	}
}
