/*
 * Two xUnit facts drive scripts through StandIn.Host's 30-frame-a-second clock. Level1, touched by
 * a Player body at 1 s, must load GameComplete between 27.9 and 28.1 s and raise the cash from 500
 * to 1500. fadeing must ramp its alpha to black.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FirstTests
{
    [Fact]
    public void Level1_pays_the_reward_after_the_27_second_timeline()
    {
        var level = Scene.Load<Level1>();
        PlayerPrefs.SetInt("TotalCash", 500);
        Host.Run(1);
        Host.Touch(level.gameObject, "Player");
        Host.Run(26.9);
        Assert.Null(Host.Loaded);
        Host.Run(0.2);
        Assert.Equal("GameComplete", Host.Loaded);
        Assert.Equal(1000, PlayerPrefs.GetInt("MoneyPref"));
        Assert.Equal(1500, Scene.Cash);
        Assert.Equal(2, PlayerPrefs.GetInt("lev2"));
    }

    [Fact]
    public void Fadeing_darkens_to_black_over_the_seconds_given()
    {
        var fade = Scene.Load<fadeing>();
        Host.Run(1);
        // Darkness is still 0 after the first second, so beginfade(3) gives 1/3 a second. 45
        // frames of 1/30 s bring the alpha to 0.5, and the clamp holds it at 1.
        Assert.Equal(1f / 3, fade.beginfade(3), 5);
        Host.Run(1.5);
        Assert.Equal(0.5f, fade.GetComponent<Image>().color.a, 3);
        Host.Run(1.5);
        Assert.Equal(1f, fade.GetComponent<Image>().color.a, 3);
    }
}
