/*
 * Drives an enemy that fights back once a player bullet tagged "Pbullet" hits it. Each hit lowers
 * health, plays the hit animation and turns on LookPlayer so it faces the player. Update fires a
 * bullet each time the cooldown timer reaches zero and pauses to reload after fifteen shots. At
 * zero health it stops aiming and firing and destroys itself after five seconds.
 */
using UnityEngine;

public class EnemyFunctions : MonoBehaviour
{
    public int health;
    public GameObject Blood;
    public Transform BloodBarrelEnd;
    public bool Isfiring;
    public Transform BarrelEnd;
    public Rigidbody Bullet;
    public GameObject Sparks;
    public bool firing;
    public GameObject FireSound;
    public float cooldown;
    public float cooldowmtimer = 1;
    public int fireLimit;
	// Use this for initialization
	void Start ()
    {
        // Overrides any Inspector value, so twenty hits always kill.
        health = 20;
	}
	void Update ()
    {
        // After fifteen shots, firing is switched off each frame until Idle, invoked once three
        // seconds later, resets the count.
        if (fireLimit >= 15)
        {
            Isfiring = false;
            GetComponent<Animator>().SetBool("reload", true);
            if (!IsInvoking("Idle")) Invoke("Idle", 3f);
        }
		if(health <= 0)
        {
            GetComponent<LookPlayer>().enabled = false;
            Isfiring = false;
            GetComponent<Animator>().SetBool("Die", true);
            GetComponent<Animator>().SetBool("Fire", false);
            GetComponent<Animator>().SetBool("hit", false);
            Destroy(this.gameObject, 5);
        }
        if(Isfiring)
        {
            GetComponent<Animator>().SetBool("Fire", true);
        }
        if(cooldowmtimer > 0)
        {
            cooldowmtimer -= Time.deltaTime;
        }
        if(cooldowmtimer < 0)
        {
            cooldowmtimer = 0;
        }
        // With cooldown 0.2, a shot resets the timer to 0.2. It is clamped to exactly zero on the
        // frame it drops below zero, so the next shot comes one frame after that.
        if(cooldowmtimer == 0 && Isfiring)
        {
            Instantiate(FireSound);
            fire();
            fireLimit ++;
            Instantiate(Sparks, BarrelEnd.position, BarrelEnd.rotation);
            cooldowmtimer = cooldown;
        }
    }
    void OnCollisionEnter(Collision enem)
    {
        if(enem.gameObject.tag == "Pbullet")
        {
            GetComponent<LookPlayer>().enabled = true;
            Destroy(enem.gameObject);
            Isfiring = true;
            health --;
            GetComponent<Animator>().SetBool("hit", true);
            // IDle is a separate method from Idle. It clears the hit flag 0.6 seconds after the
            // impact.
            Invoke("IDle", 0.6f);
            Instantiate(Blood, BloodBarrelEnd.position, BloodBarrelEnd.rotation);
            firing = true;
        }
    }
    public void fire()
    {
        Rigidbody shellClone;
        shellClone = Instantiate(Bullet, BarrelEnd.position, BarrelEnd.rotation) as Rigidbody;
        // The force is applied along the barrel's facing direction.
        shellClone.AddForce(BarrelEnd.forward * 20000);
    }
    public void Stopfire()
    {
        firing = false;
    }
    void IDle()
    {
        GetComponent<Animator>().SetBool("hit", false);
        Isfiring = true;
    }
    void Idle()
    {
        Isfiring = true;
        fireLimit = 0;
        GetComponent<Animator>().SetBool("reload", false);
    }
}
