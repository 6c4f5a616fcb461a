// Stand-in for Unity's UI and event system (the engine is not rebuilt): only the state that src/
// reads and writes; nothing is drawn and the host does the clicking.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour
    {
    }

    public class Slider : Behaviour
    {
        float sliderValue;

        /// <summary>Kept within the slider's range of 0 to 1.</summary>
        public float value
        {
            get { return sliderValue; }
            set { sliderValue = System.Math.Clamp(value, 0f, 1f); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        /// <summary>Set by the host, as the engine does for the scene's event system.</summary>
        public static EventSystem current;
        /// <summary>The host sets it to the button that is clicked.</summary>
        public GameObject currentSelectedGameObject;
    }
}
