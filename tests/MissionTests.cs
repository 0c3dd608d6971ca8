/*
 * Each test loads one mission script into StandIn.Host and first hides or disables any object it
 * expects the mission to turn on, since filled objects start active and enabled. It then runs
 * whole frames of 1/30 s, gives contacts with Host.Touch and presses with Host.Press, and checks
 * the screen lines, objects, cash and PlayerPrefs. The time checks bracket a deadline by running
 * just short of it and just past it.
 */
using System;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Each mission from its start, through the contact that it waits for, to its end.</summary>
public class MissionTests
{
    // The missions whose contact leads only to their timeline and reward: the contact comes at 12 s,
    // after any 11 s briefing, and GameComplete is loaded that many seconds later.
    [Theory]
    [InlineData(typeof(DropLevel3), "c1", 10, 3000, "lev4", 4, "RccCAnvas hidden")]
    [InlineData(typeof(DropLev4), "Player", 14, 2000, "lev5", 5, "SHeikh animator talk = True")]
    [InlineData(typeof(Level5), "Player", 36, 1500, "lev6", 6, "Dealer : you heard it boy...")]
    [InlineData(typeof(Level7), "Player", 36, 5000, "lev8", 8, "Lord Mendez : Ya-ALLAH Habibi")]
    [InlineData(typeof(Level8), "Player", 36, 5000, "lev9", 9, "Lord Mendez : Good !!! See you then..")]
    [InlineData(typeof(DropLevel9), "Player", 21, 4000, "lev10", 10, "You own this car now")]
    [InlineData(typeof(Level11), "Player", 62, 5000, "lev12", 12, "Lord Mendez : Excellent my boy...")]
    [InlineData(typeof(droplvl13), "Player", 38, 3000, "lev14", 14, "sheikh : Alright !!! time for some action....")]
    [InlineData(typeof(Level15Drop), "heli", 3, 7000, "lev16", 16, "LoadScene")]
    [InlineData(typeof(level18kill), "c2", 1.5, 10000, "lev19", 19, "level18kill animation Play \"death backward\"")]
    public void Mission_ends_in_GameComplete_with_its_reward(Type mission, string tag, double seconds, int reward, string key, int unlock, string seen)
    {
        // Each case starts with 1000 cash, so the cash must end at 1000 plus the reward. For
        // DropLevel3, the contact comes at 12 s and its 10 s gives runs to 21.9 s, with no scene
        // yet, and then to 22.1 s, when GameComplete must be loaded.
        var script = Scene.Load(mission);
        PlayerPrefs.SetInt("TotalCash", 1000);
        Host.Run(12);
        Host.Touch(script.gameObject, tag);
        // The next two runs bracket the deadline. A run of seconds - 0.1 and then one of 0.2 leave
        // a window of three frames on either side, at 30 frames a second.
        Host.Run(seconds - 0.1);
        Assert.Null(Host.Loaded);
        Host.Run(0.2);
        Assert.Equal("GameComplete", Host.Loaded);
        Assert.Equal(1000 + reward, Scene.Cash);
        Assert.Equal(unlock, PlayerPrefs.GetInt(key));
        Assert.True(Scene.Saw(seen));
    }

    [Fact]
    public void Level2_briefing_ends_with_the_parcel_and_the_controls()
    {
        // The parcel is hidden first because a filled object starts active. Only the mission can
        // then turn it back on. The contact at 1 s plus 32 s puts that reveal between 32.9 and
        // 33.1 s.
        var level = Scene.Load<Level2>();
        level.parcel.SetActive(false);
        Host.Run(1);
        Host.Touch(level.gameObject, "Player");
        Host.Run(31.9);
        Assert.True(Scene.Saw("Dealer : Alright then! Good luck"));
        Assert.False(level.parcel.activeSelf || level.UIButtos[0].activeSelf);
        Host.Run(0.2);
        Assert.True(level.parcel.activeSelf && level.UIButtos[0].activeSelf && level.UIButtos[2].GetComponent<Image>().enabled);
    }

    [Fact]
    public void ParcelLevel2_pickup_shows_Blip3_and_goes()
    {
        // The touch comes before any frame, so the script's Start has not run.
        var parcel = Scene.Load<ParcelLevel2>();
        parcel.Blip3.SetActive(false);
        Host.Touch(parcel.gameObject, "Player");
        Assert.True(parcel.Blip3.activeSelf);
        Assert.Equal("Sheikh : Got the package", parcel.speech.text);
        Host.Run(2.9);
        // Host.Load names the object after the script, and Find only sees active objects that have
        // not been destroyed. Find going null between 2.9 and 3.1 s shows that the pickup
        // destroyed its own object about 3 s after the touch.
        Assert.NotNull(GameObject.Find("ParcelLevel2"));
        Host.Run(0.2);
        Assert.Null(GameObject.Find("ParcelLevel2"));
    }

    [Fact]
    public void ParcelDroplvl2_hands_over_the_bag_and_pays()
    {
        var drop = Scene.Load<ParcelDroplvl2>();
        drop.bag2.SetActive(false);
        PlayerPrefs.SetInt("TotalCash", 500);
        Host.Touch(drop.gameObject, "Player");
        // The cash goes from 500 to 2500, a reward of 2000. The speech and bag swap are checked at
        // 16.1 s and the scene load at 29.1 s.
        Host.Run(16.1);
        Assert.Equal("Sheikh : Here you go.......", drop.speech.text);
        Assert.True(drop.bag2.activeSelf && !drop.Bag.activeSelf);
        Host.Run(13);
        Assert.Equal("GameComplete", Host.Loaded);
        Assert.Equal(2500, Scene.Cash);
        Assert.Equal(3, PlayerPrefs.GetInt("lev3"));
    }

    [Fact]
    public void Level3_gives_control_back_at_the_end_of_the_fade_then_shows_Blip2()
    {
        var level = Scene.Load<Level3>();
        level.Blip2.SetActive(false);
        // No contact is given here: the mission hands back control on its own between 27.9 and
        // 28.1 s.
        Host.Run(27.9);
        Assert.Equal("Sheikh : Huhhh !!! Yeah Right...", level.Speech.text);
        Assert.False(level.UIButtos[0].activeSelf);
        Host.Run(0.2);
        Assert.True(level.UIButtos[0].activeSelf && level.Moneytext.enabled);
        // An alpha of 1 on the object named Fade shows that the fade had reached black when
        // control came back.
        Assert.Equal(1f, GameObject.Find("Fade").GetComponent<Image>().color.a, 3);
        Host.Touch(level.gameObject, "Player");
        Assert.True(level.Blip2.activeSelf);
    }

    [Fact]
    public void Level4_client_walks_off_then_Blip2_shows()
    {
        var level = Scene.Load<Level4>();
        level.Blip2.SetActive(false);
        Host.Run(12);
        Host.Touch(level.gameObject, "Player");
        Host.Run(10);
        // Transform.position starts at zero, so a z above 1 means the Client has moved off the
        // origin along z.
        Assert.True(level.Client.transform.position.z > 1);
        Assert.False(level.UIButtos[0].activeSelf);
        Host.Run(6.1);
        Assert.True(level.Blip2.activeSelf && level.MainPlayer.activeSelf && level.UIButtos[0].activeSelf);
    }

    [Fact]
    public void Level6_takes_5000_at_the_contact()
    {
        var level = Scene.Load<Level6>();
        PlayerPrefs.SetInt("TotalCash", 12000);
        Host.Run(12);
        Host.Touch(level.gameObject, "Player");
        // The 5000 is taken at once, since Host.Touch calls OnCollisionEnter directly. The cash is
        // still 7000 at 48.1 s, so the mission's end adds nothing.
        Assert.Equal(7000, Scene.Cash);
        Host.Run(36.1);
        Assert.Equal("GameComplete", Host.Loaded);
        Assert.Equal(7000, Scene.Cash);
        Assert.Equal(7, PlayerPrefs.GetInt("lev7"));
    }

    [Fact]
    public void Level9_contact_shows_Blip2_once()
    {
        var level = Scene.Load<Level9>();
        level.Blip2.SetActive(false);
        Host.Run(12);
        Host.Touch(level.gameObject, "Player");
        // Host.Touch skips a target whose BoxCollider is a trigger. Once the first contact sets
        // isTrigger, the second touch reaches no script, so Blip2, hidden again, stays hidden.
        Assert.True(level.Blip2.activeSelf && level.GetComponent<BoxCollider>().isTrigger);
        level.Blip2.SetActive(false);
        Host.Touch(level.gameObject, "Player");
        Assert.False(level.Blip2.activeSelf);
    }

    [Fact]
    public void Level10_talk_ends_with_Scene2_and_no_scene_load()
    {
        var level = Scene.Load<Level10>();
        level.Scene2.SetActive(false);
        Host.Run(12);
        Host.Touch(level.gameObject, "Player");
        // The window is 77.9 to 78.1 s. The further 30 s, to 108.1 s, check that no scene is ever
        // loaded.
        Host.Run(65.9);
        Assert.True(Scene.Saw("Lord Mendez : Finish him...."));
        Assert.False(level.Scene2.activeSelf);
        Host.Run(0.2);
        Assert.True(level.Scene2.activeSelf && level.MainPlayer.activeSelf && level.UIButtos[0].activeSelf);
        Host.Run(30);
        Assert.Null(Host.Loaded);
    }

    [Fact]
    public void DealerRun10_dies_at_the_third_hit_and_ignores_later_ones()
    {
        var dealer = Scene.Load<DealerRun10>();
        // Hits come at 0, 2, 4, 4.5 and 5.5 s. With health 3, the third hit at 4 s is the kill.
        // The two after it must leave health at 0 and make no more Blood clones, so three clones
        // are made in all.
        dealer.dealerhealth = 3;
        Host.Touch(dealer.gameObject, "Pbullet");
        Host.Run(2);
        Host.Touch(dealer.gameObject, "Pbullet");
        Host.Run(2);
        Assert.True(dealer.DealerAIcomponent.activeSelf && dealer.UI.activeSelf);
        Host.Touch(dealer.gameObject, "Pbullet");
        Host.Run(0.5);
        Host.Touch(dealer.gameObject, "Pbullet");
        Host.Run(1);
        Assert.False(dealer.UI.activeSelf);
        Host.Touch(dealer.gameObject, "Pbullet");
        Assert.Equal(0, dealer.dealerhealth);
        Assert.Equal(3, Scene.Count("Blood(Clone) made"));
        Host.Run(12);
        Assert.Equal("GameComplete", Host.Loaded);
        Assert.Equal(6000, Scene.Cash);
        Assert.Equal(11, PlayerPrefs.GetInt("lev11"));
    }

    [Fact]
    public void Level12_waits_for_the_c2_car_then_the_AI_drives_into_the_ambush()
    {
        var level = Scene.Load<Level12>();
        var traffic = level.PlayerCar.GetComponent<Traffic>();
        // Traffic is disabled first so that the AI's takeover shows as a change to enabled. The
        // Player contact shows RCCCAnvas at once. The c2 contact must hand the car to the AI by
        // 28.1 s and lead to GameComplete by 113.1 s.
        traffic.enabled = false;
        Host.Run(12);
        Host.Touch(level.gameObject, "Player");
        Assert.True(level.RCCCAnvas.activeSelf);
        Host.Touch(level.gameObject, "c2");
        Host.Run(16.1);
        Assert.True(traffic.enabled && level.PlayerCarAI.activeSelf);
        Assert.False(level.PlayerCar.GetComponent<RCC_CarControllerV3>().enabled);
        Host.Run(85);
        Assert.True(Scene.Saw("Friend animator walk = True"));
        Assert.Equal("GameComplete", Host.Loaded);
        Assert.Equal(4500, Scene.Cash);
        Assert.Equal(13, PlayerPrefs.GetInt("lev13"));
    }

    [Fact]
    public void Level13_CarValue_picks_the_one_extra_car()
    {
        // Each pass loads a fresh Level13 and sets CarValue before the first frame, so the
        // script's Start can read it. Value 0 must leave only PlayerCar2 active, 1 only
        // PlayerCar3, and 2 only PlayerCar4.
        for (int value = 0; value < 3; value++)
        {
            var level = Scene.Load<Level13>();
            PlayerPrefs.SetInt("CarValue", value);
            Host.Run(11.1);
            Assert.Equal(new[] { value == 0, value == 1, value == 2 },
                new[] { level.PlayerCar2.activeSelf, level.PlayerCar3.activeSelf, level.PlayerCar4.activeSelf });
        }
    }

    [Fact]
    public void Level13_talk_ends_with_blip2()
    {
        var level = Scene.Load<Level13>();
        level.blip2.SetActive(false);
        Host.Run(12);
        Host.Touch(level.gameObject, "Player");
        // The window is 63.9 to 64.1 s, after the contact at 12 s.
        Host.Run(51.9);
        Assert.False(level.blip2.activeSelf);
        Host.Run(0.2);
        Assert.True(level.blip2.activeSelf && level.UIButtos[0].activeSelf);
        Assert.False(level.SpeechText.enabled);
    }

    [Fact]
    public void Level14_contact_unlocks_then_the_player_is_on_foot()
    {
        var level = Scene.Load<Level14>();
        Host.Run(12);
        // Lock is not interactable before the contact and becomes interactable during the touch
        // itself, with no frame in between. Control on foot follows by 20.1 s.
        Assert.False(level.Lock.interactable);
        Host.Touch(level.gameObject, "Player");
        Assert.True(level.Lock.interactable);
        Host.Run(8.1);
        Assert.True(level.MainPlayer.activeSelf && level.UIButtos[0].activeSelf);
        Assert.False(level.PlayerCar.activeSelf || level.CameraAnimation.activeSelf);
    }

    [Fact]
    public void Levl14bravorun_bullet_makes_Mrjones_run_then_the_chopper_scene()
    {
        var target = Scene.Load<levl14bravorun>();
        target.KillingScene.SetActive(false);
        // A Pbullet before any frame must at once play Mrjones's run, disable Lock and hide
        // MainPlayer. KillingScene follows between 7.9 and 8.1 s.
        Host.Touch(target.gameObject, "Pbullet");
        Assert.True(Scene.Saw("Mrjones animation CrossFade \"run\""));
        Assert.False(target.Lock.enabled || target.MainPlayer.activeSelf);
        Host.Run(7.9);
        Assert.False(target.KillingScene.activeSelf);
        Host.Run(0.2);
        Assert.True(target.KillingScene.activeSelf && target.LevelFire.activeSelf);
        Assert.False(target.Lockout.activeSelf || target.PauseButton.activeSelf);
    }

    [Fact]
    public void Lvl14humhealth_burns_at_100_and_explodes_at_0()
    {
        var car = Scene.Load<lvl14humhealth>();
        car.health = 101;
        car.fire.SetActive(false);
        car.Explosion.SetActive(false);
        // The three frames let Start run before the hits. The two touches must leave the shown
        // health at 100, one below the 101 set here.
        Host.Run(0.1);
        Host.Touch(car.gameObject, "Pbullet");
        Host.Touch(car.gameObject, "pdbullet");
        Host.Run(0.1);
        Assert.Equal("Car Health : 100", car.HealthText.text);
        Assert.True(car.fire.activeSelf);
        // From 100, a hundred hits reach 0, and the 101st lands on a car that is already
        // destroyed. Its Explosion must show, and its body and AI must be hidden.
        for (int hit = 0; hit < 101; hit++) Host.Touch(car.gameObject, "pdbullet"); // one lands after the kill
        Assert.True(car.Explosion.activeSelf);
        Assert.False(car.Carbody.activeSelf || car.carAI.activeSelf);
        Host.Run(13.1);
        Assert.Equal("GameComplete", Host.Loaded);
        Assert.Equal(6000, Scene.Cash);
        Assert.Equal(15, PlayerPrefs.GetInt("lev15"));
    }

    [Fact]
    public void Lvl14stop_heli_contact_loads_GameOver()
    {
        var stop = Scene.Load<lvl14stop>();
        Host.Touch(stop.gameObject, "Player");
        // Both the Player and heli contacts are given. The Stop log must appear once in all, and
        // GameOver must be loaded by 9.1 s.
        Host.Touch(stop.gameObject, "heli");
        Assert.Equal("All you had to do was to blow that fucking car...", stop.speechtext.text);
        Host.Run(9.1);
        Assert.Equal("GameOver", Host.Loaded);
        Assert.Equal(1, Scene.Count("log: Stop"));
    }

    [Fact]
    public void Level15_pickup_talk_then_the_flight_to_BlipDrop()
    {
        var level = Scene.Load<Level15>();
        level.BlipDrop.SetActive(false);
        Host.Run(12);
        Host.Touch(level.gameObject, "heli");
        // By 15.1 s the helicopter controls must be off. By 45.1 s the flight must have shown
        // BlipDrop and handed the controls back.
        Host.Run(3.1);
        Assert.False(level.helicopterControls.activeSelf);
        Host.Run(30);
        Assert.True(Scene.Saw("Sheikh : Come on lets go you look tired"));
        Assert.True(level.BlipDrop.activeSelf && level.helicopterControls.activeSelf && level.Heli.activeSelf);
    }

    [Fact]
    public void Level16_car_bomb_in_slow_motion_then_the_reward()
    {
        var level = Scene.Load<level16>();
        var blur = level.CAmera.GetComponent<MotionBlur>();
        blur.enabled = false;
        Host.At(12, () => Host.Touch(level.gameObject, "Player")); // in a frame, as the example gives it
        Host.Run(33);
        Assert.True(Scene.Saw("Friend : See you around sheikh......"));
        // At scale 0.5 the Host's scaled clock gains 1/60 s a frame, so a delay counted in scaled
        // time takes twice as long in real time.
        Assert.Equal(0.5f, Time.timeScale);
        Assert.True(blur.enabled);
        Host.Run(9); // through the last frame before 42 s, 10 real seconds after the blast at 32 s
        Assert.Null(Host.Loaded);
        Host.Run(0.1);
        Assert.Equal("GameComplete", Host.Loaded);
        // A scene load in the Host does not reset timeScale, so this 1 was set by the script after
        // its slow motion.
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(5000, Scene.Cash);
        Assert.Equal(17, PlayerPrefs.GetInt("lev17"));
    }

    [Fact]
    public void Level17_answered_call_then_the_drive_and_the_meeting()
    {
        var level = Scene.Load<Level17>();
        Host.Run(1);
        // The press comes between frames at 1 s and must hide CallButton at once. The car and
        // player show by 12.2 s, the contact comes then, and the mission ends by 58.3 s with 3000
        // cash.
        Host.Press(level, "CAllpick");
        Assert.False(level.CallButton.activeSelf);
        Host.Run(11.2);
        Assert.True(level.PlayerCar.activeSelf && level.MainPlayer.activeSelf);
        Host.Touch(level.gameObject, "Player");
        Host.Run(46.1);
        Assert.True(Scene.Saw("Informer : Alright then.......Lets Play...."));
        Assert.Equal("GameComplete", Host.Loaded);
        Assert.Equal(3000, Scene.Cash);
        Assert.Equal(18, PlayerPrefs.GetInt("lev18"));
    }

    [Fact]
    public void Level18_sniper_scene_then_one_shot_each_half_second()
    {
        var level = Scene.Load<Level18>();
        level.SniperButton.SetActive(false);
        Host.Run(12);
        Host.Touch(level.gameObject, "Player");
        Host.Run(14.1);
        Assert.True(level.SniperButton.activeSelf && level.ZoomButton.activeSelf);
        Host.Press(level, "bulletfire");
        // Rigidbody.AddForce only writes this line, with the vector formatted by Vector3.ToString.
        // The line shows that a new Bullet clone was pushed 20000 along z.
        Assert.True(Scene.Saw("Bullet(Clone) force (0, 0, 20000)"));
        Assert.False(level.SniperButton.activeSelf);
        // 0.6 s is 18 frames. The hidden button must be shown again within them, that is, about
        // half a second after the shot.
        Host.Run(0.6);
        Assert.True(level.SniperButton.activeSelf);
    }

    [Fact]
    public void Level19_call_drive_briefing_then_the_helicopter()
    {
        var level = Scene.Load<Level19>();
        level.Helicontrols.SetActive(false);
        Host.Run(1);
        Host.Press(level, "CAllpick");
        // The call is answered at 1 s and the car shows by 12.2 s. The briefing comes 3.1 s after
        // the contact, and the controls show by 26.3 s.
        Host.Run(11.2);
        Assert.True(level.PlayerCar.activeSelf);
        Host.Touch(level.gameObject, "Player");
        Host.Run(3.1);
        Assert.True(Scene.Saw("Place these C4 bombs"));
        Assert.False(level.Helicontrols.activeSelf);
        Host.Run(11);
        Assert.True(level.Helicontrols.activeSelf);
        Assert.False(level.ui.activeSelf);
    }

    [Fact]
    public void BombingFunctionalities_needs_the_three_bombs_in_order()
    {
        // Each pass loads a fresh BombingFunctionalities. Picking and dropping bombs 1, 2, 3 must
        // explode exp5 and pay 15000 with lev20 set to 20. The order 1, 3, 2 must leave no
        // explosion, no scene, 0 cash and lev20 still 0.
        foreach (var inOrder in new[] { true, false })
        {
            var bombing = Scene.Load<BombingFunctionalities>();
            bombing.exp5.SetActive(false);
            var order = inOrder ? new[] { 1, 2, 3 } : new[] { 1, 3, 2 };
            foreach (int bomb in order)
            {
                Host.Touch(bombing.gameObject, "pickbomb" + bomb);
                Host.Run(1);
                Host.Touch(bombing.gameObject, "dropbomb" + bomb);
                Host.Run(1);
            }
            // The touches take 6 s, so the checks fall at 21.1 s.
            Host.Run(15.1);
            Assert.Equal(inOrder, bombing.exp5.activeSelf);
            Assert.Equal(inOrder ? "GameComplete" : null, Host.Loaded);
            Assert.Equal(inOrder ? 15000 : 0, Scene.Cash);
            Assert.Equal(inOrder ? 20 : 0, PlayerPrefs.GetInt("lev20"));
        }
    }

    [Fact]
    public void Level20_plane_blast_in_slow_motion_then_the_reward()
    {
        var level = Scene.Load<Level20>();
        var grey = level.GreyCamera.GetComponent<GrayscaleEffect>();
        grey.enabled = false;
        Host.Run(12);
        Host.Touch(level.gameObject, "Player");
        // At scale 0.01 the scaled clock gains 1/3000 s a frame. A pause of 0.2 scaled seconds
        // therefore takes 600 frames.
        Host.Run(32.5); // the pause came at 24.7 s; at 1% speed its 0.2 s lasts 20 real seconds
        Assert.Equal(0.01f, Time.timeScale);
        Assert.True(grey.enabled && level.BlackBar.activeSelf);
        Assert.True(Scene.Saw("Behind Every Great Fortune There Is A Crime"));
        Host.Run(0.3);
        Assert.Equal(1f, Time.timeScale);
        // After the pause ends, timeScale is 1 at 44.8 s and stays 1 through the load at 47.8 s.
        Host.Run(3);
        Assert.Equal("GameComplete", Host.Loaded);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(5000, Scene.Cash);
    }
}
