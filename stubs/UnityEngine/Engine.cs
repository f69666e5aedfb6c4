// Stand-in for Unity's engine (UnityEngine): the frame loop that calls the scripts' callbacks, scene
// loading, Time, Input, Screen, Debug and Application. EngineHost is the stand-in's own small host
// surface, for the example and the tests: register and load scenes, run frames, set the pointer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static List<GameObject> objects = new List<GameObject>();
        static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<Object> doomed = new List<Object>();
        static HashSet<(int, int)> touching = new HashSet<(int, int)>();
        static readonly HashSet<string> logged = new HashSet<string>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;
        static bool building, mouseDown, inFrame;
        static Vector2? finger;

        public static string SceneName { get; private set; }

        /// <summary>True while the pointer is over a UI element (EventSystem.IsPointerOverGameObject).</summary>
        public static bool PointerOverUI { get; set; }

        /// <summary>Every object of the loaded scenes, kept ones included, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => o.Alive); } }

        public static void RegisterScene(string name, Action build) { builders[name] = build; }

        /// <summary>Back to a fresh engine: no objects, time at zero, nothing held or pending.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects) o.destroyed = true;
            objects = new List<GameObject>();
            invokes = new List<(MonoBehaviour, string, float)>();
            coroutines = new List<Coroutine>();
            doomed = new List<Object>();
            touching = new HashSet<(int, int)>();
            logged.Clear();
            pendingScene = SceneName = null;
            mouseDown = PointerOverUI = false;
            finger = null;
            Input.Reset();
            Time.Reset();
            Social.Active = null;
        }

        /// <summary>Unloads every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            if (!builders.TryGetValue(name, out Action build)) throw new ArgumentException("No scene registered as " + name);
            foreach (GameObject o in objects.ToArray())
                if (o.Alive && !o.transform.root.gameObject.kept) Kill(o);
            objects.RemoveAll(o => !o.Alive);
            int first = objects.Count;
            building = true;
            try { build(); }
            finally { building = false; }
            SceneName = name;
            foreach (GameObject o in objects.Skip(first).ToArray())
                if (o.inScene) AwakeObject(o);
        }

        /// <summary>Takes an object the builder made, with its children, out of the scene as a prefab.</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject o in Tree(go)) { o.inScene = false; objects.Remove(o); }
            return go;
        }

        public static GameObject Find(string name)
        {
            return objects.FirstOrDefault(o => o.Alive && o.name == name && o.activeInHierarchy);
        }

        public static void SetMouse(bool down) { mouseDown = down; }

        /// <summary>A finger on the screen at this point, or lifted with null.</summary>
        public static void SetTouch(Vector2? position) { finger = position; }

        public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

        public static void Frame()
        {
            inFrame = true;
            Time.Advance();
            Input.Advance(mouseDown, finger);
            Physics();
            foreach (MonoBehaviour b in Running())
                if (!b.started && b.awoken && b.isActiveAndEnabled) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in Running()) if (b.started) Call(b, "Update");
            foreach (var inv in invokes.ToArray())
            {
                if (Time.time < inv.due) continue;
                invokes.Remove(inv);
                if (inv.owner) Call(inv.owner, inv.method);
            }
            foreach (Coroutine c in coroutines.ToArray()) Step(c);
            foreach (MonoBehaviour b in Running()) if (b.started) Call(b, "LateUpdate");
            foreach (Object o in doomed.ToArray()) if (o) Kill(o);
            doomed.Clear();
            objects.RemoveAll(o => !o.Alive);
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
            inFrame = false;
        }

        internal static void RequestScene(string name) { pendingScene = name; }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject o in Tree(child.gameObject)) yield return o;
        }

        static List<MonoBehaviour> Running()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                if (o.Alive && o.activeInHierarchy)
                    foreach (Component c in o.components)
                        if (c is MonoBehaviour b && b.Alive && b.enabled) list.Add(b);
            return list;
        }

        internal static void Created(GameObject go)
        {
            go.inScene = true;
            objects.Add(go);
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour b && c.gameObject.inScene && !building && c.gameObject.activeInHierarchy) Wake(b);
        }

        internal static void Activated(GameObject go)
        {
            if (go.inScene && !building) AwakeObject(go);
        }

        static void AwakeObject(GameObject go)
        {
            foreach (GameObject o in Tree(go))
                if (o.activeInHierarchy)
                    foreach (Component c in o.components.ToArray())
                        if (c is MonoBehaviour b && !b.awoken) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            b.awoken = true;
            Call(b, "Awake");
        }

        // What the host does between frames belongs to the next frame, as a click does in Unity.
        static int ThisFrame { get { return Time.frameCount + (inFrame ? 0 : 1); } }

        // Calls a callback, public or private, declared on the script or a base class; an
        // exception is logged once for each script, callback and message, and the frame goes on.
        internal static void Call(MonoBehaviour b, string method, params object[] args)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                methods[(type, method)] = m;
            }
            if (m == null) return;
            try { m.Invoke(b, args); }
            catch (TargetInvocationException e) { LogException(type.Name + "." + method, e.InnerException); }
        }

        static void LogException(string where, Exception e)
        {
            string line = e.GetType().Name + ": " + e.Message + " (in " + where + ")";
            // Each distinct message prints only once until Reset, where Unity logs every throw.
            if (logged.Add(line)) Console.WriteLine(line);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add((owner, method, Time.time + delay));
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner) { coroutines.RemoveAll(c => c.owner == (Object)owner); }

        // A coroutine resumes the frame after the one it yielded in.
        static void Step(Coroutine c)
        {
            if (!coroutines.Contains(c) || c.yieldedIn >= ThisFrame) return;
            c.yieldedIn = ThisFrame;
            bool more = false;
            if (c.owner && c.owner.gameObject.activeInHierarchy)
            {
                // What the routine yields is never read, so every yield, a wait for seconds
                // included, lasts one frame here, where Unity waits out the given time.
                try { more = c.routine.MoveNext(); }
                catch (Exception e) { LogException(c.owner.GetType().Name + " coroutine", e); }
            }
            if (!more) coroutines.Remove(c);
        }

        internal static void Destroy(Object obj)
        {
            if (obj && !doomed.Contains(obj)) doomed.Add(obj);
        }

        static void Kill(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (GameObject o in Tree(go).Reverse())
                {
                    foreach (Component c in o.components)
                        if (c is MonoBehaviour b && b.awoken && !b.destroyed) Call(b, "OnDestroy");
                    o.destroyed = true;
                }
                if (go.transform.parent != null) go.transform.SetParent(null, false);
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        internal static void Keep(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.kept = true;
        }

        internal static GameObject FindWithTag(string tag)
        {
            return objects.FirstOrDefault(o => o.Alive && o.tag == tag && o.activeInHierarchy);
        }

        internal static Object FindObjectOfType(Type type)
        {
            foreach (GameObject o in objects)
                if (o.Alive && o.activeInHierarchy)
                    foreach (Component c in o.components)
                        if (type.IsInstanceOfType(c) && c.Alive) return c;
            return null;
        }

        // Clones the object with its children and components; a reference that points inside the
        // original points at the clone's own part.
        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = Clone(source, null, map);
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (Object copy in map.Values)
                if (copy is Component c && !(c is Transform)) Remap(c, map);
            if (!building) AwakeObject(clone);
            return map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.SetParent(parent, false);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1))
            {
                var copy = (Component)c.ShallowCopy();
                copy.Cloned();
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children) Clone(child.gameObject, go.transform, map);
            return go;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
                    else if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
                    {
                        var copy = (Array)array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                }
        }

        // Moves bodies, then calls OnTriggerEnter on both sides the first frame two colliders of
        // different hierarchies overlap.
        static void Physics()
        {
            var colliders = new List<Collider>();
            foreach (GameObject o in objects.ToArray())
                if (o.Alive && o.activeInHierarchy)
                    foreach (Component c in o.components)
                    {
                        if (c is Rigidbody rb && !rb.isKinematic)
                        {
                            if (rb.useGravity) rb.velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
                            // Bodies move once per frame by deltaTime, not in Unity's fixed 0.02 s
                            // steps, and no collider stops them.
                            o.transform.position += rb.velocity * Time.deltaTime;
                        }
                        if (c is Collider col && col.enabled) colliders.Add(col);
                    }
            var boxes = colliders.Select(c => c.WorldBox()).ToArray();
            var now = new HashSet<(int, int)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Pairs need no trigger flag and no rigidbody, and only their world-aligned
                    // boxes are compared; Unity needs a trigger and a rigidbody on one side and
                    // tests the true shapes. Nothing marks the end of an overlap, so there is no
                    // OnTriggerStay or OnTriggerExit.
                    if (a.transform.root == b.transform.root || !Overlap(boxes[i], boxes[j])) continue;
                    var key = (Math.Min(a.id, b.id), Math.Max(a.id, b.id));
                    now.Add(key);
                    if (touching.Contains(key)) continue;
                    Trigger(a, b);
                    Trigger(b, a);
                }
            touching = now;
        }

        static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b)
        {
            for (int i = 0; i < 3; i++)
                if (a.max[i] < b.min[i] || b.max[i] < a.min[i]) return false;
            return true;
        }

        static void Trigger(Collider self, Collider other)
        {
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour b && b.isActiveAndEnabled && b.Alive) Call(b, "OnTriggerEnter", other);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        /// <summary>
        /// Same as deltaTime here; Unity smooths it over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            // Every frame counts as exactly 1/60 s: realtimeSinceStartup grows by that whatever
            // the clock says, and deltaTime is that times timeScale, where Unity measures the real
            // frame time.
            frameCount++;
            realtimeSinceStartup += 1f / 60f;
            deltaTime = timeScale / 60f;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1f;
            deltaTime = time = realtimeSinceStartup = 0f;
            frameCount = 0;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // A finger counts as mouse button 0 too, as Unity simulates by default.
    public static class Input
    {
        static bool held, up;
        static Touch? touch;

        /// <summary>
        /// Only button 0 is modelled; any other button reads as never held, unlike Unity's right
        /// and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && held; }

        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

        public static int touchCount { get { return touch.HasValue ? 1 : 0; } }

        public static Touch[] touches { get { return touch.HasValue ? new[] { touch.Value } : new Touch[0]; } }

        internal static void Advance(bool mouseDown, Vector2? finger)
        {
            bool wasTouching = touch.HasValue && touch.Value.phase != TouchPhase.Ended;
            if (finger.HasValue)
                touch = new Touch { position = finger.Value, phase = wasTouching ? TouchPhase.Stationary : TouchPhase.Began };
            else if (wasTouching)
                touch = new Touch { position = touch.Value.position, phase = TouchPhase.Ended };
            else
                touch = null;
            bool wasHeld = held;
            held = mouseDown || finger.HasValue;
            up = wasHeld && !held;
        }

        internal static void Reset()
        {
            held = up = false;
            touch = null;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 here, whatever the display; Unity gives the real screen size.
        /// </summary>
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                // Taken from the PERSISTENT_DATA_PATH variable, else a folder under the user's
                // home, and created on each read; Unity gives a fixed folder chosen by the
                // platform.
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".stickbridge");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// Always Android here, whatever the machine.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
    }

    public class AsyncOperation
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { EngineHost.RequestScene(sceneName); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            EngineHost.RequestScene(sceneName);
            // The returned operation carries no progress or completion state, and the scene loads
            // at the end of the current frame just as with LoadScene.
            return new AsyncOperation();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        /// <summary>
        /// Never null here; in Unity it is null while no EventSystem exists, and the pointer test
        /// only reads EngineHost.PointerOverUI.
        /// </summary>
        public static EventSystem current { get; } = new EventSystem();

        public bool IsPointerOverGameObject() { return EngineHost.PointerOverUI; }
    }
}
