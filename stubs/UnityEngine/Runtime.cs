// Stand-in for the engine's (UnityEngine) runtime: the frame loop and its messages, coroutines,
// invokes, destruction, level loading, and the static services the scripts read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        internal static float frameDelta;

        /// <summary>Inside a physics step this is the fixed step.</summary>
        public static float deltaTime { get { return Engine.inFixedStep ? fixedDeltaTime : frameDelta; } }
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    /// <summary>
    /// Only these two key codes exist in this stub, while Unity's enum covers every key.
    /// </summary>
    public enum KeyCode { Space = 32, Joystick1Button0 = 350 }

    public static class Input
    {
        internal static bool mouseDown, mouseHeld;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly List<GameObject> clicked = new List<GameObject>();

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// Only button 0 is tracked here, so any other button reads false, while Unity also reports
        /// the right and middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

        public static bool GetMouseButton(int button) { return button == 0 && (mouseDown || mouseHeld); }

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        internal static bool online = true;

        public static string loadedLevelName { get; internal set; } = "";
        /// <summary>
        /// Fixed at false in this stub, while Unity returns true when the game runs inside the
        /// editor.
        /// </summary>
        public static bool isEditor { get { return false; } }

        public static NetworkReachability internetReachability
        {
            // This stub gives only two answers, local network or none, set by the online flag;
            // Unity can also report a carrier data network.
            get { return online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        /// <summary>The level is loaded at the end of the frame.</summary>
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }

        /// <summary>Nothing is drawn: the path is printed.</summary>
        public static void CaptureScreenshot(string filename) { Console.WriteLine("screenshot " + filename); }
    }

    /// <summary>Values last for the run; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0f; }

        public static void SetFloat(string key, float value) { values[key] = value; }

        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        /// <summary>
        /// All three log levels go to standard error here, while Unity sends them to its console
        /// and log file.
        /// </summary>
        public static void Log(object message) { Console.Error.WriteLine(message); }

        public static void LogWarning(object message) { Console.Error.WriteLine("warning: " + message); }

        public static void LogError(object message) { Console.Error.WriteLine("error: " + message); }

        public static void LogException(Exception exception) { Console.Error.WriteLine("exception: " + exception); }
    }

    internal static class Engine
    {
        sealed class InvokeCall
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float at, repeatRate;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();

        internal static string pendingLevel;
        internal static bool building, inFixedStep;
        static int frame;
        static double fixedTime;

        /// <summary>True when messages reach the object now.</summary>
        internal static bool Live(GameObject go) { return !building && !go.isPrefab && !go.destroyed && go.activeInHierarchy; }

        static bool Alive(Component c) { return !c.destroyed && !c.gameObject.isPrefab && c.gameObject.activeInHierarchy; }

        static MethodInfo Find(Type type, string name, int parameters)
        {
            if (messages.TryGetValue((type, name, parameters), out MethodInfo found))
                return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == parameters)
                    {
                        found = m;
                        break;
                    }
            return messages[(type, name, parameters)] = found;
        }

        /// <summary>
        /// Calls a message by name at any access level; a message with an argument may be written
        /// without it. An exception is logged and the frame goes on.
        /// </summary>
        internal static bool Call(Component c, string name, params object[] args)
        {
            MethodInfo m = Find(c.GetType(), name, args.Length);
            if (m == null && args.Length > 0)
            {
                m = Find(c.GetType(), name, 0);
                args = new object[0];
            }
            if (m == null)
                return false;
            try
            {
                m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }

        internal static void Send(GameObject go, string name, object arg)
        {
            foreach (Component c in go.components.ToArray())
                Call(c, name, arg);
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
            }
            Call(c, "OnEnable");
        }

        /// <summary>Awake and OnEnable, or OnDisable, through the part of the tree that changed.</summary>
        internal static void ActiveChanged(GameObject go, bool active)
        {
            if (building || go.isPrefab)
                return;
            foreach (Component c in go.components.ToArray())
            {
                if (active)
                    Wake(c);
                else
                {
                    Call(c, "OnDisable");
                    StopCoroutines(c as MonoBehaviour);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    ActiveChanged(child.gameObject, active);
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour mb in Physics.Live<MonoBehaviour>())
                if (mb.started && Alive(mb))
                    Call(mb, message);
        }

        /// <summary>
        /// One frame: Start, FixedUpdate and physics in fixed steps over the scaled time, taps,
        /// Update, coroutines and invokes, LateUpdate, then destruction and level loading.
        /// </summary>
        internal static void Step(float seconds)
        {
            frame++;
            Time.frameDelta = seconds * Time.timeScale;
            Time.time += Time.frameDelta;
            Time.timeSinceLevelLoad += Time.frameDelta;
            foreach (MonoBehaviour mb in Physics.Live<MonoBehaviour>())
                if (!mb.started && Alive(mb))
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            fixedTime += Time.frameDelta;
            inFixedStep = true;
            while (fixedTime >= Time.fixedDeltaTime)
            {
                float step = Time.fixedDeltaTime;
                fixedTime -= step;
                Broadcast("FixedUpdate");
                Physics.Step(step);
            }
            inFixedStep = false;
            foreach (GameObject go in Input.clicked.ToArray())
                if (go != null && go.activeInHierarchy)
                    Send(go, "OnMouseDown", null);
            Broadcast("Update");
            RunCoroutines();
            RunInvokes();
            Broadcast("LateUpdate");
            Input.mouseDown = false;
            Input.keysDown.Clear();
            Input.clicked.Clear();
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            foreach (KeyValuePair<Object, float> d in doomed.ToArray())
                if (d.Value <= Time.time)
                {
                    doomed.Remove(d);
                    Kill(d.Key);
                }
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                Load(level);
            }
        }

        /// <summary>The level's objects are disabled and destroyed, then its builder builds the new one.</summary>
        internal static void Load(string level)
        {
            if (!builders.TryGetValue(level, out Action build))
            {
                Debug.LogError("Level '" + level + "' couldn't be loaded");
                return;
            }
            foreach (GameObject go in scene.ToArray())
                if (!go.keepOnLoad && go.transform.parent == null)
                    Kill(go);
            doomed.RemoveAll(d => d.Key.destroyed);
            Application.loadedLevelName = level;
            Time.timeSinceLevelLoad = 0f;
            building = true;
            try
            {
                build();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in scene.ToArray())
                if (go.transform.parent == null && go.activeSelf && !go.keepOnLoad)
                    ActiveChanged(go, true);
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj != null)
                doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void Kill(Object obj)
        {
            if (obj == null)
                return;
            if (obj is GameObject go)
            {
                if (Live(go))
                    ActiveChanged(go, false);
                go.transform.SetParent(null);
                MarkDestroyed(go);
            }
            else if (obj is Component c)
            {
                // A removed component gets OnDisable but never OnDestroy in this stub, and the
                // GameObject branch above sends none either; Unity sends OnDestroy in both cases.
                if (Alive(c))
                    Call(c, "OnDisable");
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            coroutines.RemoveAll(co => co.owner.destroyed);
            invokes.RemoveAll(i => i.owner.destroyed);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            scene.Remove(go);
            foreach (Component c in go.components)
                c.destroyed = true;
            foreach (Transform child in go.transform.children)
                MarkDestroyed(child.gameObject);
        }

        internal static void MarkPrefab(GameObject go)
        {
            go.isPrefab = true;
            scene.Remove(go);
            foreach (Transform child in go.transform.children)
                MarkPrefab(child.gameObject);
        }

        /// <summary>
        /// Clones the object with its children and components: fields are copied, and references
        /// into the original's own hierarchy point at the clone's parts.
        /// </summary>
        internal static Object Instantiate(Object original, Vector3? position)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject copy = Clone(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c && !(c is Transform))
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            f.SetValue(pair.Value, Remap(f.GetValue(c), map));
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = position ?? source.transform.position;
            building = wasBuilding;
            if (Live(copy))
                ActiveChanged(copy, true);
            return map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            go.SetActive(source.activeSelf);
            go.transform.SetParent(parent);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.eulerAngles = source.transform.eulerAngles;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
                if (!(c is Transform))
                {
                    Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                    n.gameObject = go;
                    go.components.Add(n);
                    map[c] = n;
                }
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, go.transform, map);
            return go;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                    copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            Advance(co);
            if (!co.done)
                coroutines.Add(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines)
                if (co.owner == owner)
                    co.done = true;
            coroutines.RemoveAll(co => co.done);
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                co.done = true;
                return;
            }
            co.waitingFor = co.routine.Current;
            co.frame = frame;
            if (co.waitingFor is WaitForSeconds wait)
                co.resumeAt = Time.time + wait.seconds;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done)
                    continue;
                // A yielded WaitForEndOfFrame or WaitForFixedUpdate would fall into the last case
                // and wait for the next frame here, while Unity resumes them at the end of the
                // same frame or after the next physics step.
                bool ready = co.waitingFor is WaitForSeconds ? Time.time >= co.resumeAt
                    : co.waitingFor is Coroutine inner ? inner.done
                    : frame > co.frame;
                if (ready)
                    Advance(co);
            }
            coroutines.RemoveAll(co => co.done);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeatRate)
        {
            invokes.Add(new InvokeCall { owner = owner, method = method, at = Time.time + time, repeatRate = repeatRate });
        }

        static void RunInvokes()
        {
            // A repeat rate shorter than the frame is called several times in one frame, as in the engine.
            foreach (InvokeCall call in invokes.ToArray())
                while (invokes.Contains(call) && call.at <= Time.time)
                {
                    if (call.repeatRate > 0f)
                        call.at += call.repeatRate;
                    else
                        invokes.Remove(call);
                    Call(call.owner, call.method);
                }
        }

        /// <summary>Everything back to a new run.</summary>
        internal static void Reset()
        {
            foreach (GameObject go in scene.ToArray())
                if (go.transform.parent == null)
                    Kill(go);
            coroutines.Clear();
            invokes.Clear();
            doomed.Clear();
            builders.Clear();
            pendingLevel = null;
            Time.time = Time.timeSinceLevelLoad = 0f;
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f;
            fixedTime = 0;
            Input.mousePosition = Vector3.zero;
            Input.mouseHeld = false;
            Application.online = true;
            Application.loadedLevelName = "";
            PlayerPrefs.DeleteAll();
        }
    }
}
