// Stand-in for Unity's UI components (UnityEngine.UI): only the members the game's scripts call.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color;
    }

    public struct SpriteState
    {
        public Sprite disabledSprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public SpriteState spriteState;
    }

    public class InputField : Component
    {
        public string text = "";
    }
}
