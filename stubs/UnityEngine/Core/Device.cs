// Stand-in for Unity's input and device services: Input (no key is pressed), the on-screen
// keyboard, Camera (the screen as the view, no projection), RectTransformUtility, and the Android
// Java bridge as a plain device stand-in whose package info gives Application.version.
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return false; }
    }

    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    public class TouchScreenKeyboard
    {
        /// <summary>True while an InputField is focused.</summary>
        public static bool visible { get; internal set; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera tagged "MainCamera", as in Unity; the host creates it if it wants one.</summary>
        public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera")); } }
        public float aspect { get { return (float)Screen.width / Screen.height; } }
        public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
    }

    public static class RectTransformUtility
    {
        /// <summary>With the stand-in's transforms (no rotation or scale) a screen point is local to a rect by its world position.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }

    /// <summary>A Java object on the device. Reads of the package info answer versionName with
    /// Application.version, versionCode with 1 and the package name with Application.identifier;
    /// other object calls give another stand-in object, other values their default.</summary>
    public class AndroidJavaObject
    {
        public T Call<T>(string methodName, params object[] args) { return Answer<T>(methodName); }
        public T Get<T>(string fieldName) { return Answer<T>(fieldName); }

        internal static T Answer<T>(string name)
        {
            object v;
            switch (name)
            {
                case "versionName": v = Application.version; break;
                case "versionCode": v = 1; break;
                case "getPackageName": v = Application.identifier; break;
                default: v = typeof(T) == typeof(AndroidJavaObject) ? new AndroidJavaObject() : null; break;
            }
            return v is T t ? t : default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string fieldName) { return Answer<T>(fieldName); }
    }
}
