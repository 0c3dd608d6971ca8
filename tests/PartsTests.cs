using StandIn;
using UnityEngine;
using Xunit;

/// <summary>The enemies, the pickups, the helicopter gun and the movers.</summary>
public class PartsTests
{
    /// <summary>
    /// Scene.Count matches whole lines exactly, so this counts one bullet clone per line.
    /// </summary>
    const string Shot = "Bullet(Clone) made";

    [Fact]
    public void Gun_fires_once_a_cooldown_until_stopped()
    {
        var gun = Scene.Load<FiringFunctionalitieslvl14>();
        gun.cooldown = 0.5f;
        Host.Press(gun, "fire");
        // The press alone gives one shot; at a 0.5 second cooldown the total reaches four by 2.1
        // seconds and stays there once stopped.
        Assert.Equal(1, Scene.Count(Shot));
        Host.Run(2.1);
        Assert.Equal(4, Scene.Count(Shot));
        Host.Press(gun, "stpofire");
        Host.Run(2);
        Assert.Equal(4, Scene.Count(Shot));
    }

    [Fact]
    public void Gun_locks_and_reloads_after_40_shots()
    {
        var gun = Scene.Load<FiringFunctionalitieslvl14>();
        Host.Press(gun, "fire");
        // With the default cooldown, three seconds spends a burst of 41 shots and locks the button
        // during the reload animation.
        Host.Run(3);
        Assert.Equal(41, Scene.Count(Shot));
        Assert.False(gun.FireButton.interactable);
        Assert.True(Scene.Saw("Gun animator reload = True"));
        // The button comes back without any more firing, so a new press is needed; that second
        // burst brings the total to 82 and locks again.
        Host.Run(4);
        Assert.True(gun.FireButton.interactable);
        Assert.Equal(41, Scene.Count(Shot));
        Host.Press(gun, "fire");
        Host.Run(4);
        Assert.Equal(82, Scene.Count(Shot));
        Assert.False(gun.FireButton.interactable);
    }

    [Fact]
    public void Gun_LockOut_hands_back_the_on_foot_controls()
    {
        var gun = Scene.Load<FiringFunctionalitieslvl14>();
        // Both are hidden first so the assertion proves LockOut turns them back on.
        gun.TP.SetActive(false);
        gun.Bridge.UIButton[7].SetActive(false);
        Host.Press(gun, "LockOut");
        Assert.True(gun.TP.activeSelf && gun.Bridge.UIButton[7].activeSelf);
        Assert.False(gun.gameObject.activeSelf);
    }

    [Fact]
    public void EnemyFunctions_fights_back_when_hit_and_dies_at_20_hits()
    {
        var enemy = Scene.Load<EnemyFunctions>();
        enemy.GetComponent<LookPlayer>().enabled = false;
        Host.Run(2);
        Assert.Equal(0, Scene.Count(Shot));
        // One hit starts the firing: 15 shots within a second, then 30 after five more seconds.
        Host.Touch(enemy.gameObject, "Pbullet");
        Host.Run(1);
        Assert.True(enemy.GetComponent<LookPlayer>().enabled);
        Assert.Equal(15, Scene.Count(Shot));
        Assert.True(Scene.Saw("EnemyFunctions animator reload = True"));
        Host.Run(5);
        Assert.Equal(30, Scene.Count(Shot));
        // Nineteen more hits make 20. The Die flag is set, but the object is still there at 4.9
        // seconds and gone by 5.1.
        for (int hit = 1; hit < 20; hit++) Host.Touch(enemy.gameObject, "Pbullet");
        Host.Run(4.9);
        Assert.True(Scene.Saw("EnemyFunctions animator Die = True"));
        Assert.NotNull(GameObject.Find("EnemyFunctions"));
        Host.Run(0.2);
        Assert.Null(GameObject.Find("EnemyFunctions"));
    }

    [Fact]
    public void EnemyFunctions1_fires_from_the_start()
    {
        Scene.Load<EnemyFunctions1>();
        Host.Run(1.1);
        Assert.True(Scene.Count(Shot) > 0);
        Host.Run(6);
        Assert.Equal(30, Scene.Count(Shot));
    }

    [Fact]
    public void HealthUp_tops_up_only_a_player_below_50()
    {
        Scene.Load<HealthUp>();
        // HealthUp reacts only to an object tagged Player that carries a HealthCount.
        var player = new GameObject("Player") { tag = "Player" };
        var health = player.AddComponent<HealthCount>();
        health.HealthValue = 80;
        Host.Touch(GameObject.Find("HealthUp"), player);
        Host.Run(0.1);
        // At 80 the pickup does nothing and stays, so it can be found again; at 30 it sets health
        // to 50 and removes itself.
        Assert.Equal(80, health.HealthValue);
        health.HealthValue = 30;
        Host.Touch(GameObject.Find("HealthUp"), player);
        Host.Run(0.1);
        Assert.Equal(50, health.HealthValue);
        Assert.Null(GameObject.Find("HealthUp"));
        Assert.True(Scene.Saw("HealthSound(Clone) made"));
    }

    [Fact]
    public void LookPlayer_turns_level_to_its_target()
    {
        var look = Scene.Load<LookPlayer>();
        // The expected forward is the flat offset (3, 4) divided by its length 5, with y kept at
        // 0.
        look.target.position = new Vector3(3, 5, 4);
        Host.Run(0.1);
        var forward = look.transform.forward;
        Assert.Equal(0.6f, forward.x, 4);
        Assert.Equal(0f, forward.y, 4);
        Assert.Equal(0.8f, forward.z, 4);
    }

    [Fact]
    public void Move1_moves_003_forward_each_frame()
    {
        var mover = Scene.Load<move1>();
        // A 90 degree turn about y points forward along +x; 0.03 per frame gives 0.9, which
        // implies 30 host frames per second.
        mover.transform.rotation = new Quaternion(0, 0.7071068f, 0, 0.7071068f);
        Host.Run(1);
        Assert.Equal(0.9f, mover.transform.position.x, 4);
        Assert.Equal(0f, mover.transform.position.z, 4);
    }
}
