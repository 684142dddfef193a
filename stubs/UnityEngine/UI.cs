// Stand-in for the Unity engine, not Unity's code: the UI components (UnityEngine.UI), the event
// system's types (UnityEngine.EventSystems) and the SceneManagement namespace that the scripts
// name. Nothing is drawn; the host reads the texts.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class RawImage : Behaviour
    {
        public Texture texture { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Empty: the scripts load scenes through Application.LoadLevel.</summary>
    public static class SceneManager
    {
    }
}
