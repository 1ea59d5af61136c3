// Stand-in for Unity's UI, event system, scene manager and timeline: UnityEngine.UI (Text, Image,
// Button), UnityEngine.EventSystems (pointer events, which the host calls as Unity's EventSystem
// would), UnityEngine.SceneManagement and UnityEngine.Playables.
using System;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }

    /// <summary>
    /// This Button has no onClick event and does nothing on a click, unlike Unity's Button.
    /// </summary>
    public class Button : MonoBehaviour
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public enum InputButton
        {
            Left,
            Right,
            Middle,
        }

        public InputButton button { get; set; }
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive,
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string activeScene = "";

        // Raised once a load has completed, so the host can build the new scene's objects.
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName)
        {
            Host.pendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = activeScene };
        }

        internal static void Loaded(string sceneName)
        {
            activeScene = sceneName;
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            activeScene = "";
            sceneLoaded = null;
        }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState
    {
        Paused,
        Playing,
    }

    public class PlayableDirector : Behaviour
    {
        public bool playOnAwake = true;

        public PlayState state { get; private set; }

        private void Awake()
        {
            if (playOnAwake)
            {
                Play();
            }
        }

        /// <summary>
        /// Play only records Playing in this stub; no timeline is evaluated, as Unity's director
        /// would do.
        /// </summary>
        public void Play()
        {
            state = PlayState.Playing;
        }
    }
}
