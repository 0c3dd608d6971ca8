using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a script into a fresh scene beside the fader, as the example does.</summary>
static class Scene
{
    public static T Load<T>() where T : MonoBehaviour => (T)Load(typeof(T));

    public static MonoBehaviour Load(System.Type script)
    {
        Host.Reset();
        new GameObject("Fade").AddComponent<fadeing>();
        return Host.Load(script);
    }

    public static bool Saw(string text) => Host.Screen.Any(line => line.Text.Contains(text));

    public static int Count(string text) => Host.Screen.Count(line => line.Text == text);

    public static int Cash => PlayerPrefs.GetInt("TotalCash");
}
