using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Screen fader on the object named "Fade": it starts clear, and beginfade darkens it to black.
/// </summary>
public class fadeing : MonoBehaviour {

    // 0 is clear, 1 is black.
    float darkness;
    float speed;

    // Update is called once per frame
    void Update ()
    {
        darkness = System.Math.Clamp(darkness + speed * Time.deltaTime, 0f, 1f);
        GetComponent<Image>().color = new Color(0, 0, 0, darkness);
    }

    /// <summary>
    /// Darkens the screen from where it is to black over the given seconds, and returns the speed,
    /// darkness per second.
    /// </summary>
    public float beginfade (float seconds)
    {
        speed = (1 - darkness) / seconds;
        return speed;
    }
}
