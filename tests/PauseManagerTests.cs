/*
 * Checks the pause menu on foot and while driving by pressing its buttons by name, then reading
 * the recorded lines, Time.timeScale and which UI objects are active. On foot, a pause stops time
 * and shows an ad. With bridge.issitting set, it stops every car's engine instead and leaves time
 * running.
 */
using System.Linq;
using UnityEngine.UI;
using StandIn;
using UnityEngine;
using Xunit;

public class PauseManagerTests
{
    [Fact]
    public void Pausing_on_foot_shows_one_ad_while_time_is_stopped()
    {
        var menu = Scene.Load<PauseManager>();
        Host.Run(1);
        Host.Press(menu, "pause");
        Host.Run(1);
        var texts = Host.Screen.Select(line => line.Text).ToList();
        Assert.Single(texts, "ad shown");
        // IndexOf gives -1 for a missing line, so this range requires the time stop to be
        // recorded, and recorded before the ad.
        Assert.InRange(texts.IndexOf("Time.timeScale = 0"), 0, texts.IndexOf("ad shown"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Restart_after_a_pause_on_foot_reloads_the_scene_at_full_speed()
    {
        var menu = Scene.Load<PauseManager>();
        Host.Run(1);
        Host.Press(menu, "pause");
        Host.Run(1);
        Host.Press(menu, "restart");
        Host.Run(0.1);
        // Restart reloads the current scene by its build index, written as a string.
        Assert.Equal(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex.ToString(), Host.Loaded);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Pause_and_resume_on_foot_stop_and_restart_time()
    {
        var menu = Scene.Load<PauseManager>();
        // Hidden first so the assertion shows that pause opens it.
        menu.pausescreen.SetActive(false);
        Host.Press(menu, "pause");
        Assert.True(menu.pausescreen.activeSelf);
        Assert.False(menu.UIButtos[0].activeSelf || menu.UIButtos[9].GetComponent<Image>().enabled || menu.CashText.enabled);
        Host.Press(menu, "resume");
        Assert.False(menu.pausescreen.activeSelf);
        Assert.True(menu.UIButtos[0].activeSelf && menu.UIButtos[9].GetComponent<Image>().enabled && menu.CashText.enabled);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Pause_and_resume_while_driving_stop_and_start_every_engine()
    {
        var menu = Scene.Load<PauseManager>();
        menu.bridge.issitting = true;
        Host.Press(menu, "pause");
        Assert.All(menu.Cars, car => Assert.False(car.GetComponent<RCC_CarControllerV3>().engineRunning));
        Assert.False(menu.RccCanvas.activeSelf);
        Assert.True(menu.UIButtos[0].activeSelf);
        // Unlike the on-foot pause, time keeps running here.
        Assert.Equal(1, Time.timeScale);
        Host.Press(menu, "resume");
        Assert.All(menu.Cars, car => Assert.True(car.GetComponent<RCC_CarControllerV3>().engineRunning));
        Assert.True(menu.RccCanvas.activeSelf);
        Assert.False(Scene.Saw("ad shown"));
    }

    [Fact]
    public void Home_loads_MainMenu_and_FaceBook_opens_the_page()
    {
        var menu = Scene.Load<PauseManager>();
        Host.Press(menu, "FaceBook");
        Assert.True(Scene.Saw("open URL https://web.facebook.com/ExampleStudioPage/?ref=br_rs"));
        Host.Press(menu, "pause");
        // Leaving for MainMenu must also put time back to full speed, since the pause above
        // stopped it.
        Host.Press(menu, "home");
        Host.Run(0.1);
        Assert.Equal("MainMenu", Host.Loaded);
        Assert.Equal(1, Time.timeScale);
    }
}
