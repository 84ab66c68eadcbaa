// Stand-ins for the device and outside services the game calls: the Android bridge (records every
// call and answers nothing), the microphone (samples from an input the host sets, silence by
// default), WWW (local files only; the stand-in is offline) and immediate-mode GUI buttons.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every Call made on the Android side: (class or object, method, arguments).</summary>
        public static readonly List<(string target, string method, object[] args)> Calls = new List<(string, string, object[])>();
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        public void Call(string method, params object[] args) => Calls.Add((className, method, args));
        public FieldType GetStatic<FieldType>(string field) =>
            typeof(FieldType) == typeof(AndroidJavaObject) ? (FieldType)(object)new AndroidJavaObject(className + "." + field) : default;
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public sealed class Microphone
    {
        /// <summary>What the microphone hears: sample value by sample index (silence by default).</summary>
        public static Func<int, float> Input = i => 0f;
        internal static readonly List<(string device, AudioClip clip)> Recording = new List<(string, AudioClip)>();

        public static AudioClip Start(string device, bool loop, int lengthSec, int frequency)
        {
            // The clip is live while its device records: it reads what the microphone hears.
            var clip = new AudioClip { name = "Microphone", frequency = frequency, seconds = lengthSec, live = i => Input(i) };
            Recording.Add((device, clip));
            return clip;
        }

        /// <summary>Ends the device's recording: its clips keep what they recorded and hear nothing new.</summary>
        public static void End(string device)
        {
            foreach (var (_, clip) in Recording.FindAll(r => r.device == device))
            {
                var recorded = new float[clip.sampleCount];
                for (int i = 0; i < recorded.Length; i++) recorded[i] = clip.Sample(i);
                (clip.samples, clip.live) = (recorded, null);
            }
            Recording.RemoveAll(r => r.device == device);
        }

        public static bool IsRecording(string device) => Recording.Exists(r => r.device == device);
    }

    public class WWW : IDisposable
    {
        readonly string path;
        public WWW(string url)
        {
            path = url.StartsWith("file://") ? url.Substring("file://".Length) : null;
            if (path != null && path.StartsWith("//")) path = path.Substring(1);
        }
        public bool isDone => true;
        public string error => path != null && File.Exists(path) ? null : "offline";
        public string text => error == null ? File.ReadAllText(path) : "";
        public Texture2D texture => error == null ? Texture2D.FromPNG(File.ReadAllBytes(path)) : new Texture2D(8, 8);
        public void Dispose() { }
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; }
        /// <summary>The label or texture name of the button the host presses in the next OnGUI pass.</summary>
        public static string Pressed;
        /// <summary>Labels of the buttons and boxes drawn, cleared each frame.</summary>
        public static readonly List<string> Drawn = new List<string>();

        public static bool Button(Rect r, string text) => Hit(text);
        public static bool Button(Rect r, Texture image) => Hit(image?.name);
        public static void Box(Rect r, string text) => Drawn.Add(text);
        static bool Hit(string label)
        {
            Drawn.Add(label);
            if (Pressed == null || label != Pressed) return false;
            Pressed = null;
            return true;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
    public class EventSystem : UIBehaviour { public static EventSystem current { get; set; } }
    public abstract class AbstractEventData { }
    public class BaseEventData : AbstractEventData { public BaseEventData(EventSystem es) { } }
    public class PointerEventData : BaseEventData { public PointerEventData(EventSystem es) : base(es) { } }
    public interface IEventSystemHandler { }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        public static EventFunction<ISubmitHandler> submitHandler => (h, e) => h.OnSubmit(e);
        public static bool Execute<T>(GameObject target, BaseEventData data, EventFunction<T> f) where T : IEventSystemHandler
        {
            bool any = false;
            foreach (T h in target.GetComponents<T>()) { f(h, data); any = true; }
            return any;
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour { public Color color { get; set; } = Color.white; }
    public class MaskableGraphic : Graphic { }
    public class Image : MaskableGraphic
    {
        float _fill = 1;
        public Sprite sprite { get; set; }
        public float fillAmount { get => _fill; set => _fill = Mathf.Clamp01(value); }
    }
    public class Text : MaskableGraphic { public string text { get; set; } = ""; }

    public class Selectable : UIBehaviour { public bool interactable { get; set; } = true; }

    /// <summary>A button; the host presses it with Click, which runs the handlers a scene wires to it.</summary>
    public class Button : Selectable, ISubmitHandler
    {
        public readonly List<Action> onClick = new List<Action>();
        public void OnSubmit(BaseEventData eventData) => Click();
        public void Click() { if (interactable) foreach (Action a in onClick.ToArray()) a(); }
    }

    public class Slider : Selectable
    {
        float _value;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public float value { get => _value; set => _value = Mathf.Clamp(value, minValue, maxValue); }
    }

    /// <summary>A toggle; setting isOn to a new value, or a submit (a press), runs the handlers a scene wires to it.</summary>
    public class Toggle : Selectable, ISubmitHandler
    {
        bool on;
        public readonly List<Action<bool>> onValueChanged = new List<Action<bool>>();
        public bool isOn
        {
            get => on;
            set { if (on == value) return; on = value; foreach (Action<bool> a in onValueChanged.ToArray()) a(value); }
        }
        public void SetIsOnWithoutNotify(bool value) => on = value;
        public void OnSubmit(BaseEventData eventData) { if (interactable) isOn = !isOn; }
    }
}
