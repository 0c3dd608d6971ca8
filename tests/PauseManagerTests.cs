using System.Linq;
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
        Assert.Equal(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex.ToString(), Host.Loaded);
        Assert.Equal(1, Time.timeScale);
    }
}
