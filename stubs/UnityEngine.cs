// Stand-in for the Unity engine, which can't run here: only the members that the scripts call,
// plus Shader.Find and SendMessage so that a host can play the engine's part.
using System.Reflection;

namespace UnityEngine
{
    public class Transform {}

    public class MonoBehaviour
    {
        public Transform transform { get; } = new Transform();

        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Shader
    {
        public string name;

        public static Shader Find(string name) { return new Shader { name = name }; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData {}
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.Events
{
    public class UnityEvent {}
}
