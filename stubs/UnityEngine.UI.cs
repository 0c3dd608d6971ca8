// Stand-in for Unity's UI package (UnityEngine.UI): the Text, Image and Button members that the
// scripts call; each change shows as a screen line.
using StandIn;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown = "";

        public string text
        {
            get => shown;
            set
            {
                if (shown == (value ?? "")) return;
                shown = value ?? "";
                Host.Show($"{name} text \"{shown}\"");
            }
        }
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Button : Behaviour
    {
        bool on = true;

        public bool interactable
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                Host.Show(name + (value ? " interactable" : " not interactable"));
            }
        }
    }
}
