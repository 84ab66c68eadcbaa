// Stand-in for the Unity player loop. The host (the example program, or a test) plays the engine's
// part: it registers a setup for each scene, loads the first one and steps frames; it also delivers
// taps, drags, keys and trigger contacts. Nothing is rendered and no physics is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object obj, double at)> destroyQueue = new List<(Object, double)>();
        static readonly List<(GameObject target, string method)> mouseMessages = new List<(GameObject, string)>();
        static readonly Dictionary<int, (string name, Action setup)> scenes = new Dictionary<int, (string, Action)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
        static int deferAwake;
        static object pendingScene;
        static AsyncOperation pendingOperation;
        static GameObject pressed;

        public const float FrameTime = 0.02f;
        /// <summary>Exceptions thrown by the game's callbacks (Unity logs them and goes on).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static int Frame { get; private set; }
        /// <summary>Every live object, active or not, in creation order.</summary>
        public static IReadOnlyList<GameObject> SceneObjects => Objects.ToList();
        internal static double time, levelLoadTime;
        internal static int loadedLevel = -1;
        internal static string loadedLevelName = "";

        class Invocation { public MonoBehaviour owner; public string method; public double at; public float repeat; }

        // ---- scenes ----
        public static void RegisterScene(int buildIndex, string name, Action setup) => scenes[buildIndex] = (name, setup);

        internal static AsyncOperation RequestScene(object scene)
        {
            pendingScene = scene;
            return pendingOperation = new AsyncOperation();
        }

        /// <summary>Loads a scene at once (the host's first scene); the game's own loads wait for the frame's end.</summary>
        public static void LoadScene(object scene)
        {
            // A scene that was never registered still unloads the current one and leaves an empty
            // scene. A name that is not registered gives index -1. Unity, by contrast, logs an
            // error and loads nothing.
            int index = scene is int i ? i : scenes.Where(s => s.Value.name == (string)scene).Select(s => s.Key).DefaultIfEmpty(-1).First();
            foreach (GameObject g in Objects.Where(g => g.transform.parent == null && !g.keep).ToList()) DestroyNow(g);
            loadedLevel = index;
            loadedLevelName = scenes.TryGetValue(index, out var s) ? s.name : scene as string ?? "";
            levelLoadTime = time;
            if (s.setup != null) BuildScene(s.setup);
        }

        /// <summary>Runs a setup that creates objects; their Awake/OnEnable run after all of them exist, as in a loaded scene.</summary>
        public static void BuildScene(Action setup)
        {
            deferAwake++;
            try { setup(); }
            finally { deferAwake--; }
            if (deferAwake == 0)
            {
                List<MonoBehaviour> list = pendingAwake.ToList();
                pendingAwake.Clear();
                foreach (MonoBehaviour mb in list) Wake(mb);
            }
        }

        /// <summary>A prefab the scene refers to: a template outside the scene that Instantiate copies (active).</summary>
        public static GameObject Prefab(string name, params Type[] components)
        {
            // A Unity prefab is an asset outside the scene. This template is a live, inactive
            // object in Objects that survives scene loads. Its scripts are never woken while it
            // stays inactive.
            var p = new GameObject(name) { selfActive = false, keep = true, prefab = true };
            foreach (Type t in components) p.AddComponent(t);
            return p;
        }

        // ---- frames ----
        public static void Step()
        {
            Frame++;
            // Every frame adds exactly FrameTime, so Run(1) is ceil(50 - 1e-6) = 50 frames. In
            // Unity the frame length varies.
            time += FrameTime;
            foreach (MonoBehaviour mb in Live())
                if (!mb.started && mb.awoken && mb.enabled) { mb.started = true; Call(mb, "Start"); }
            // There is exactly one FixedUpdate pass per frame, while Unity runs as many passes as
            // fixed steps fit into the frame, which can be none.
            foreach (MonoBehaviour mb in Live()) if (mb.started && mb.enabled) Call(mb, "FixedUpdate");
            RunCoroutines(fixedPhase: true);
            if (pressed != null && Input.buttons[0] && !Input.buttonsDown[0]) mouseMessages.Add((pressed, "OnMouseDrag"));
            foreach (var (target, method) in mouseMessages.ToList()) if (target) Send(target, method, null, false);
            mouseMessages.Clear();
            foreach (MonoBehaviour mb in Live()) if (mb.started && mb.enabled) Call(mb, "Update");
            foreach (Invocation inv in invokes.ToList())
            {
                if (!inv.owner) { invokes.Remove(inv); continue; }
                if (time + 1e-6 < inv.at) continue;
                if (inv.repeat < 0) invokes.Remove(inv); else inv.at += Math.Max(inv.repeat, FrameTime);
                Call(inv.owner, inv.method);
            }
            RunCoroutines(fixedPhase: false);
            foreach (MonoBehaviour mb in Live()) if (mb.started && mb.enabled) Call(mb, "LateUpdate");
            GUI.Drawn.Clear();
            // OnGUI runs once per frame here. Unity calls it at least twice per frame, for layout
            // and repaint, and again for each input event.
            foreach (MonoBehaviour mb in Live()) if (mb.started && mb.enabled) Call(mb, "OnGUI");
            EndOfFrame();
        }

        public static void Step(int frames) { for (int i = 0; i < frames; i++) Step(); }
        public static void Run(float seconds) => Step((int)Math.Ceiling(seconds / FrameTime - 1e-6));

        static IEnumerable<MonoBehaviour> Live() => behaviours.ToList().Where(mb => !mb.destroyed && mb.gameObject.activeInHierarchy);

        static void EndOfFrame()
        {
            foreach (var d in destroyQueue.ToList())
                if (d.at <= time + 1e-6) { destroyQueue.Remove(d); DestroyNow(d.obj); }
            Input.EndFrame();
            if (pendingScene != null)
            {
                object scene = pendingScene;
                AsyncOperation op = pendingOperation;
                pendingScene = null;
                LoadScene(scene);
                op.isDone = true;
            }
        }

        /// <summary>Destroys every object and clears the loop, PlayerPrefs are read again from disk.</summary>
        public static void Reset()
        {
            foreach (GameObject g in Objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
            Objects.Clear(); behaviours.Clear(); pendingAwake.Clear(); coroutines.Clear(); invokes.Clear();
            destroyQueue.Clear(); mouseMessages.Clear(); Exceptions.Clear();
            pendingScene = null; pressed = null; deferAwake = 0;
            time = levelLoadTime = 0; Frame = 0; loadedLevel = -1; loadedLevelName = "";
            Input.Reset();
            PlayerPrefs.Reload();
            Application.Reset();
            AndroidJavaObject.Calls.Clear();
            Random.Source = new System.Random();
            Microphone.Input = i => 0f;
            Microphone.Recording.Clear();
            Purchasing.UnityPurchasing.StandInPays = false;
            Purchasing.UnityPurchasing.Requests.Clear();
            Purchasing.UnityPurchasing.StandInPrices.Clear();
        }

        // ---- lifecycle ----
        internal static void Added(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            if (deferAwake > 0) pendingAwake.Add(mb);
            else if (mb.gameObject.activeInHierarchy) Wake(mb);
        }

        internal static void Track(MonoBehaviour mb) => behaviours.Add(mb);

        static void Wake(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        static IEnumerable<MonoBehaviour> Subtree(GameObject g) =>
            g.components.OfType<MonoBehaviour>().ToList().Concat(g.transform.children.ToList().Where(c => c.gameObject.selfActive).SelectMany(c => Subtree(c.gameObject)));

        internal static void Activated(GameObject g)
        {
            if (deferAwake > 0) return;
            foreach (MonoBehaviour mb in Subtree(g).ToList())
            {
                if (!mb.awoken) Wake(mb);
                else if (mb.enabled) Call(mb, "OnEnable");
            }
        }

        internal static void Deactivating(GameObject g)
        {
            foreach (MonoBehaviour mb in Subtree(g).ToList())
            {
                if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
                foreach (Coroutine co in coroutines.Where(c => c.owner == mb)) co.stopped = true;
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj == null) return;
            destroyQueue.Add((obj, time + delay));
        }

        static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject g)
            {
                if (g.activeInHierarchy) Deactivating(g);
                foreach (MonoBehaviour mb in Subtree(g).ToList()) if (mb.awoken) Call(mb, "OnDestroy");
                MarkDestroyed(g);
                g.transform.SetParent(null, false);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    if (mb.enabled && c.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                    Call(mb, "OnDestroy");
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void MarkDestroyed(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToList()) MarkDestroyed(child.gameObject);
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            Objects.Remove(g);
            behaviours.RemoveAll(mb => mb.gameObject == (object)g);
            coroutines.RemoveAll(co => co.owner.gameObject == (object)g);
        }

        // ---- messages ----
        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            if (methodCache.TryGetValue((type, name, args), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            return methodCache[(type, name, args)] = m;
        }

        /// <summary>Calls a callback the way Unity does: private methods too; an IEnumerator result runs as a coroutine.</summary>
        internal static bool Call(MonoBehaviour mb, string method, params object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), method, args.Length);
            if (m == null && args.Length == 1) m = FindMethod(mb.GetType(), method, 0);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args);
                if (result is IEnumerator routine) StartCoroutine(mb, routine, null);
            }
            catch (TargetInvocationException e) { Report(e.InnerException, mb, method); }
            catch (ArgumentException e) { Report(e, mb, method); }
            return true;
        }

        static void Report(Exception e, MonoBehaviour mb, string method)
        {
            Exceptions.Add(e);
            Debug.LogError(mb.GetType().Name + "." + method + ": " + e);
        }

        internal static void Send(GameObject g, string method, object arg, bool hasArg)
        {
            if (!g.activeInHierarchy) return;
            bool found = false;
            foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
                found |= hasArg ? Call(mb, method, arg) : Call(mb, method);
            if (!found) Debug.LogError("SendMessage " + method + " has no receiver on " + g.name);
        }

        /// <summary>Sends a message to every active script, as Unity does for application events.</summary>
        public static void Broadcast(string method, params object[] args)
        {
            foreach (MonoBehaviour mb in Live()) if (mb.awoken) Call(mb, method, args);
        }

        /// <summary>The player leaves the app (focus false) or comes back (focus true).</summary>
        public static void Focus(bool focus) => Broadcast("OnApplicationFocus", focus);

        public static void Quit()
        {
            Broadcast("OnApplicationQuit");
            PlayerPrefs.Save();
        }

        // ---- coroutines and invokes ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            var co = new Coroutine { owner = owner, method = method };
            if (routine == null) return co;
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string method)
        {
            foreach (Coroutine co in coroutines.Where(c => c.owner == owner && (method == null || c.method == method))) co.stopped = true;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in coroutines.Where(c => c.owner == owner && c.stack.Contains(routine))) co.stopped = true;
        }

        static void RunCoroutines(bool fixedPhase)
        {
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.done || co.stopped || !co.owner || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
                object w = co.waitingFor;
                // Any other yield value is treated like null and resumes after the next frame's
                // Update. That includes WaitForEndOfFrame, which Unity resumes at the end of the
                // same frame.
                bool ready = w is WaitForFixedUpdate ? fixedPhase
                    : fixedPhase ? false
                    : w is WaitForSeconds ? time + 1e-6 >= co.resumeAt
                    : w is AsyncOperation op ? op.isDone
                    : w is Coroutine other ? other.done || other.stopped
                    : co.resumeAt <= Frame;
                if (ready) Advance(co);
            }
        }

        static void Advance(Coroutine co)
        {
            while (!co.stopped)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(e, co.owner, co.method ?? "coroutine"); more = false; co.stack.Clear(); }
                if (!more)
                {
                    if (co.stack.Count > 0) co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitingFor = y;
                co.resumeAt = y is WaitForSeconds ws ? time + ws.seconds : Frame + 1;
                return;
            }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay, float repeat) =>
            invokes.Add(new Invocation { owner = owner, method = method, at = time + delay, repeat = repeat });
        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));

        // ---- input delivered by the host ----
        /// <summary>The finger or mouse goes down on an object: the next frame sends it OnMouseDown.</summary>
        public static void MouseDown(GameObject target)
        {
            Input.mousePosition = ToScreen(target.transform.position);
            Input.Press(0);
            pressed = target;
            // The target gets OnMouseDown without a hit test, even when it has no collider. Unity
            // sends it only to the collider under the pointer.
            mouseMessages.Add((target, "OnMouseDown"));
        }

        /// <summary>The finger or mouse goes down at a screen point; the collider under it, if any, gets OnMouseDown.</summary>
        public static void MouseDownAt(Vector3 screen)
        {
            Input.mousePosition = screen;
            Input.Press(0);
            pressed = Physics.Hit(screen)?.gameObject;
            if (pressed != null) mouseMessages.Add((pressed, "OnMouseDown"));
        }

        /// <summary>The held finger moves to a world point; every frame while held sends OnMouseDrag.</summary>
        public static void MouseMove(Vector3 world)
        {
            Vector3 screen = ToScreen(world);
            Input.axes["Mouse X"] = (screen.x - Input.mousePosition.x) / 20f;
            Input.axes["Mouse Y"] = (screen.y - Input.mousePosition.y) / 20f;
            Input.mousePosition = screen;
        }

        /// <summary>The finger lifts: OnMouseUp, and OnMouseUpAsButton when it is still over the pressed object.</summary>
        public static void MouseUp()
        {
            Input.Release(0);
            if (pressed == null) return;
            mouseMessages.Add((pressed, "OnMouseUp"));
            Collider over = Physics.Hit(Input.mousePosition);
            // OnMouseUpAsButton is also sent when nothing is under the pointer or the pressed
            // object has no Collider. Unity sends it only when the finger is released over the
            // same collider.
            if (over == null || over.gameObject == pressed || pressed.GetComponent<Collider>() == null)
                mouseMessages.Add((pressed, "OnMouseUpAsButton"));
            pressed = null;
        }

        /// <summary>A short tap on an object: down, one frame, up, one frame.</summary>
        public static void Tap(GameObject target)
        {
            MouseDown(target);
            Step();
            MouseUp();
            Step();
        }

        /// <summary>Presses a key for one frame.</summary>
        public static void Key(KeyCode key)
        {
            Input.KeyDown(key);
            Step();
            Input.KeyUp(key);
            Step();
        }

        /// <summary>Two colliders touch: each side gets OnTrigger{phase} with the other's collider.</summary>
        public static void Contact(GameObject a, GameObject b, string phase = "Enter")
        {
            // No physics decides this contact. The receivers get the message whatever their
            // trigger flags or Rigidbody, and a receiver can get both the 3D and the 2D message.
            // Unity needs a Rigidbody and sends only the variant that matches the colliders.
            Send3D(a, b, phase);
            Send3D(b, a, phase);
        }

        static void Send3D(GameObject receiver, GameObject other, string phase)
        {
            if (!receiver.activeInHierarchy) return;
            Collider2D c2 = other.GetComponent<Collider2D>();
            foreach (MonoBehaviour mb in receiver.components.OfType<MonoBehaviour>().ToList())
                if (mb.enabled)
                {
                    if (other.GetComponent<Collider>() is Collider c) Call(mb, "OnTrigger" + phase, c);
                    if (c2 != null) Call(mb, "OnTrigger" + phase + "2D", c2);
                }
        }

        static Vector3 ToScreen(Vector3 world) => Camera.main != null ? Camera.main.WorldToScreenPoint(world) : world;
    }
}
