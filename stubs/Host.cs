// Stand-in for the Unity player: the part of the engine that runs a scene. It holds the scene's
// objects, runs their frames (FixedUpdate, physics, Update, Invoke, coroutines, destruction, scene
// loads), delivers the devices' input and fills fields as a scene's Inspector values would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int frameCount;
        internal static string pendingScene;
        private static readonly List<(Object target, float due)> s_Destroys = new List<(Object, float)>();
        private static readonly List<(MonoBehaviour target, string method, float due)> s_Invokes = new List<(MonoBehaviour, string, float)>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static int ScreenWidth { get; set; } = 1920;

        public static int ScreenHeight { get; set; } = 1080;

        public static bool QuitRequested { get; internal set; }

        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        /// <summary>
        /// Each Step runs exactly one FixedUpdate and one physics step per Update, 0.02 s apart. In
        /// Unity, the number of fixed steps in a frame follows the real time elapsed.
        /// </summary>
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                RunStarts();
                foreach (MonoBehaviour behaviour in Live())
                {
                    CallIfLive(behaviour, "FixedUpdate");
                }
                foreach (GameObject gameObject in objects)
                {
                    Rigidbody body = gameObject.GetComponent<Rigidbody>();
                    if (body != null && gameObject.activeInHierarchy)
                    {
                        body.Step(Time.fixedDeltaTime);
                    }
                }
                RunStarts();
                foreach (MonoBehaviour behaviour in Live())
                {
                    CallIfLive(behaviour, "Update");
                }
                RunInvokes();
                RunCoroutines();
                EndOfFrame();
                frameCount++;
                // After frame n, Time.time is n × 0.02, so it only advances between frames.
                // Unity's Time.time follows real elapsed time.
                Time.time = (float)(frameCount * (double)Time.fixedDeltaTime);
            }
        }

        public static void Reset()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                DestroyNow(gameObject);
            }
            objects.Clear();
            s_Destroys.Clear();
            s_Invokes.Clear();
            s_Coroutines.Clear();
            Input.held.Clear();
            Input.downFrame.Clear();
            Input.axes.Clear();
            Input.mousePosition = Vector3.zero;
            pendingScene = null;
            frameCount = 0;
            Time.time = 0f;
            QuitRequested = false;
            SceneManager.Reset();
        }

        public static void Set(object target, string fieldName, object value)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(fieldName, Members);
                if (field != null)
                {
                    field.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().Name, fieldName);
        }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down && Input.held.Add(key))
            {
                Input.downFrame[key] = frameCount;
            }
            else if (!down)
            {
                Input.held.Remove(key);
            }
        }

        public static void SetAxis(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        public static void SetMousePosition(Vector3 position)
        {
            Input.mousePosition = position;
        }

        internal static object Call(Component component, string methodName, object value = null)
        {
            MethodInfo method = Find(component.GetType(), methodName);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the frame goes on.
                Console.Error.WriteLine(e.InnerException);
                return null;
            }
        }

        private static MethodInfo Find(Type type, string methodName)
        {
            if (!s_Methods.TryGetValue((type, methodName), out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    foreach (MethodInfo method in t.GetMethods(Members))
                    {
                        if (method.Name == methodName && method.GetParameters().Length <= 1)
                        {
                            found = method;
                            break;
                        }
                    }
                }
                s_Methods[(type, methodName)] = found;
            }
            return found;
        }

        private static void CallIfLive(MonoBehaviour behaviour, string methodName)
        {
            // A behaviour that never started, as one destroyed in its own Awake, gets no updates.
            if (behaviour.isActiveAndEnabled && behaviour.started)
            {
                Call(behaviour, methodName);
            }
        }

        private static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects)
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component component in gameObject.components)
                    {
                        if (component is MonoBehaviour behaviour && behaviour.isActiveAndEnabled)
                        {
                            live.Add(behaviour);
                        }
                    }
                }
            }
            return live;
        }

        private static void RunStarts()
        {
            foreach (MonoBehaviour behaviour in Live())
            {
                if (!behaviour.started && behaviour.isActiveAndEnabled && !Doomed(behaviour))
                {
                    behaviour.started = true;
                    if (Call(behaviour, "Start") is IEnumerator routine)
                    {
                        behaviour.StartCoroutine(routine);
                    }
                }
            }
        }

        private static bool Doomed(Component component)
        {
            // An object destroyed in its Awake never starts, as in Unity.
            return s_Destroys.Exists(d => Due(d.due) && (d.target == component || d.target == component.gameObject));
        }

        internal static void Wake(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                Call(component, "Awake");
            }
            if (component is Behaviour behaviour && behaviour.enabled && !component.destroyed)
            {
                Call(component, "OnEnable");
            }
        }

        internal static void Activate(GameObject gameObject)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (Component component in gameObject.components.ToArray())
            {
                Wake(component);
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                Activate(child.gameObject);
            }
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            if (target)
            {
                s_Destroys.Add((target, Time.time + delay));
            }
        }

        internal static void ScheduleInvoke(MonoBehaviour target, string methodName, float delay)
        {
            s_Invokes.Add((target, methodName, Time.time + delay));
        }

        internal static void StartCoroutine(Coroutine coroutine)
        {
            if (Advance(coroutine))
            {
                s_Coroutines.Add(coroutine);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in s_Coroutines)
            {
                coroutine.stopped |= coroutine.owner == owner;
            }
            s_Coroutines.RemoveAll(c => c.stopped);
        }

        private static bool Advance(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return false;
            }
            coroutine.resumeFrame = frameCount + 1;
            // Only WaitForSeconds delays a coroutine here; any other yielded value, a Coroutine
            // included, resumes it on the next frame. Unity instead waits for a yielded Coroutine
            // to finish.
            coroutine.resumeTime = coroutine.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
            return true;
        }

        private static bool Due(float due)
        {
            return due <= Time.time + 1e-4f;
        }

        private static void RunInvokes()
        {
            foreach (var invoke in s_Invokes.ToArray())
            {
                if (Due(invoke.due))
                {
                    s_Invokes.Remove(invoke);
                    if (invoke.target)
                    {
                        Call(invoke.target, invoke.method);
                    }
                }
            }
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (coroutine.stopped || !coroutine.owner || !coroutine.owner.gameObject.activeInHierarchy)
                {
                    s_Coroutines.Remove(coroutine);
                }
                else if (frameCount >= coroutine.resumeFrame && Due(coroutine.resumeTime) && !Advance(coroutine))
                {
                    s_Coroutines.Remove(coroutine);
                }
            }
        }

        private static void EndOfFrame()
        {
            foreach (var destroy in s_Destroys.ToArray())
            {
                if (Due(destroy.due))
                {
                    s_Destroys.Remove(destroy);
                    DestroyNow(destroy.target);
                }
            }
            if (pendingScene != null)
            {
                string sceneName = pendingScene;
                pendingScene = null;
                foreach (GameObject gameObject in objects.ToArray())
                {
                    if (gameObject.transform.parent == null && !gameObject.keep)
                    {
                        DestroyNow(gameObject);
                    }
                }
                SceneManager.Loaded(sceneName);
            }
        }

        private static void DestroyNow(Object target)
        {
            if (target is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
                gameObject.destroyed = true;
                objects.Remove(gameObject);
            }
            else if (target is Component component && !(target is Transform))
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
        }

        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            Activate(copy);
            return (T)map[original];
        }

        private static GameObject CopyTree(GameObject source, GameObject parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            map[source] = copy;
            if (source.transform.GetType() != typeof(Transform))
            {
                copy.AddComponent(source.transform.GetType());
            }
            copy.transform.SetParent(parent?.transform);
            copy.SetActive(source.activeSelf);
            foreach (Component component in source.components)
            {
                if (component is Transform)
                {
                    map[component] = copy.transform;
                }
                else if (!component.destroyed)
                {
                    Component added = (Component)Activator.CreateInstance(component.GetType(), true);
                    copy.Attach(added);
                    map[component] = added;
                }
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, copy, map);
            }
            return copy;
        }

        private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            // Engine components keep all their state; scripts keep what Unity serializes: public and
            // [SerializeField] fields.
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                bool engine = type.Assembly == typeof(Host).Assembly;
                foreach (FieldInfo field in type.GetFields(Members))
                {
                    if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute))
                        || !(engine || field.IsPublic || field.IsDefined(typeof(SerializeField))))
                    {
                        continue;
                    }
                    field.SetValue(to, Remap(field.GetValue(from), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object reference)
            {
                return map.TryGetValue(reference, out Object copy) ? copy : value;
            }
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            // A List or any other non-array collection field keeps the original's reference here,
            // so the clone shares it. Unity serializes such a field and gives the clone its own
            // copy.
            return value;
        }
    }
}
