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
            set => Host.Change(ref shown, value ?? "", $"{name} text \"{value}\"");
        }
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Button : Behaviour
    {
        bool? on;

        public bool interactable
        {
            get => on ?? true;
            set => Host.Change(ref on, value, name + (value ? " interactable" : " not interactable"));
        }
    }
}
