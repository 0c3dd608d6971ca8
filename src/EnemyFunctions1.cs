/*
 * Drives a shooting enemy from Update: it fires a bullet each time a cooldown timer runs down,
 * pauses to reload after 15 shots, and plays its death animation once health reaches zero. Player
 * bullets lower health, show a hit reaction and turn on LookPlayer, while Idle and IDle are
 * delayed callbacks that turn firing back on.
 */
using UnityEngine;

public class EnemyFunctions1 : MonoBehaviour {

public int health;
public GameObject Blood;
public Transform BloodBarrelEnd;

public bool Isfiring;
public Transform BarrelEnd;
public float cooldowmtimer = 1f;
public Rigidbody Bullet;
public GameObject Sparks;
public bool firing;
public GameObject FireSound;
public float cooldown;
public int fireLimit;
	// Use this for initialization
	void Start () {
	 // Start overrides the inspector value, so the enemy takes 20 "Pbullet" hits to die unless
	 // something else changes health.
	 health = 20;
	Isfiring = true;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	 // After 15 shots firing stops and the reload animation plays until Idle, invoked once, resets
	 // the counter 3 seconds later.
	 if(fireLimit >= 15)
	{
		Isfiring = false;
		gameObject.GetComponent<Animator>().SetBool("reload",true);
		if(!IsInvoking("Idle")) Invoke("Idle",3f);
	}	
	 
	 if(health <= 0)
	 {
		gameObject.GetComponent<LookPlayer>().enabled = false;
		    Isfiring = false;
		gameObject.GetComponent<Animator>().SetBool("Die",true);
		gameObject.GetComponent<Animator>().SetBool("Fire",false);
		gameObject.GetComponent<Animator>().SetBool("hit",false);
		Destroy(gameObject,5f);
	 }

	// The reload and death checks above run first in the same frame, so an IDle callback that sets
	// Isfiring back to true cannot make a reloading or dead enemy fire.
	if(Isfiring)
	{
		gameObject.GetComponent<Animator>().SetBool("Fire",true);
	}

	if(cooldowmtimer > 0)
	{
		cooldowmtimer -= Time.deltaTime;
	}

	// Clamping lets the frame in which the timer passes zero fire at once: with 0.01 left and a
	// 0.02 frame the timer goes to -0.01, is clamped to 0, and the shot below fires that same
	// frame.
	if(cooldowmtimer < 0)
	{
		cooldowmtimer = 0f;
	}


	if(cooldowmtimer == 0 && Isfiring)

	{
		Instantiate(FireSound);	
		fire ();
		fireLimit = fireLimit + 1;
		Instantiate(Sparks, BarrelEnd.position,BarrelEnd.rotation);
		cooldowmtimer = cooldown;
	}
	
	}
	void OnCollisionEnter(Collision enem)
	{
	
	if(enem.gameObject.tag == "Pbullet")
		{
		    gameObject.GetComponent<LookPlayer>().enabled = true;
		Destroy(enem.gameObject);
		Isfiring = true;
		health = health -1;
		gameObject.GetComponent<Animator>().SetBool("hit",true);
		Invoke("IDle",0.6f);
		Instantiate(Blood,BloodBarrelEnd.position,BloodBarrelEnd.rotation);
		firing = true;
		
		}
	

	}

	public void fire()
	{
	
	
		Rigidbody new_bullet1;
		new_bullet1 = Instantiate(Bullet, BarrelEnd.position, BarrelEnd.rotation) as Rigidbody;
		new_bullet1.AddForce(BarrelEnd.forward * 20000);

	
	}

	public void Stopfire()
	{
	firing = false;
	}

	void IDle()
	{
	gameObject.GetComponent<Animator>().SetBool("hit",false);
Isfiring = true;
	}

	void Idle()
	{
	Isfiring = true;
	fireLimit = 0;
	gameObject.GetComponent<Animator>().SetBool("reload",false);
	}
}
