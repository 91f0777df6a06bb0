// Headless stand-in of the Unity engine: the scene table, scene loading and the frame loop, driven by a host
// (the player or a test). Scenes and art are not shipped: see ../../src/Assets/scenes.txt and DESIGN.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal class Scene
    {
        public string name;
        public readonly List<GameObject> roots = new List<GameObject>();
        public readonly HashSet<string> destroyedNames = new HashSet<string>();
    }

    public static class Engine
    {
        class Entry { public string name; public List<string> components = new List<string>(); }

        static readonly List<string> sceneOrder = new List<string>();
        static readonly Dictionary<string, List<Entry>> scenes = new Dictionary<string, List<Entry>>();
        static readonly Dictionary<string, Entry> prefabs = new Dictionary<string, Entry>();
        static readonly Dictionary<string, GameObject> prefabObjects = new Dictionary<string, GameObject>();
        static readonly List<string> runtimeNames = new List<string>();
        static readonly Dictionary<string, int> sheets = new Dictionary<string, int>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static string typed = "";
        static Assembly game;

        internal static Scene ActiveScene;
        internal static string pendingLevel;
        internal static int FrameCount;
        public static bool Quitting;

        // Reads the scene table; the scripts it names are looked up in the game's assembly.
        public static void LoadTable(string path, Assembly gameAssembly)
        {
            game = gameAssembly;
            Entry current = null;
            List<Entry> sceneEntries = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] words = line.Split(new[] { ' ' }, 2);
                if (words[0] == "scene")
                {
                    sceneOrder.Add(words[1]);
                    scenes[words[1]] = sceneEntries = new List<Entry>();
                }
                else if (words[0] == "runtime") runtimeNames.AddRange(words[1].Split(' '));
                else if (words[0] == "sheet")
                {
                    string[] s = words[1].Split(' ');
                    sheets[s[0]] = int.Parse(s[1]);
                }
                else
                {
                    bool prefab = words[0] == "prefab";
                    string def = prefab ? words[1] : line;
                    int colon = def.IndexOf(':');
                    current = new Entry { name = (colon < 0 ? def : def.Substring(0, colon)).Trim() };
                    if (colon >= 0)
                        foreach (string c in def.Substring(colon + 1).Split(','))
                            if (c.Trim().Length > 0) current.components.Add(c.Trim());
                    if (prefab) prefabs[current.name] = current;
                    else sceneEntries.Add(current);
                }
            }
        }

        public static string FirstScene { get { return sceneOrder[0]; } }

        // Forgets the scenes, the time, the keys and the preferences read: a test starts from here.
        public static void Reset()
        {
            ActiveScene = null; pendingLevel = null; Quitting = false; FrameCount = 0;
            Time.time = 0; Time.deltaTime = 0;
            toDestroy.Clear(); pressed.Clear(); typed = "";
            Input.down.Clear(); Input.up.Clear(); Input.inputString = "";
            PlayerPrefs.Reload();
        }

        public static void Press(KeyCode key) { pressed.Add(key); }
        public static void Type(string text) { typed += text; }

        public static void LoadScene(string name)
        {
            if (!scenes.ContainsKey(name))
            {
                Debug.LogError("Level '" + name + "' couldn't be loaded because it is not in the scene table");
                return;
            }
            Scene next = new Scene { name = name };
            if (ActiveScene != null)
                foreach (GameObject go in ActiveScene.roots.ToList())
                    if (go.kept) { go.scene = next; next.roots.Add(go); }
                    else Kill(go);
            ActiveScene = next;
            Application.loadedLevelName = name;
            foreach (Entry e in scenes[name])
            {
                GameObject go = Path(e.name);
                foreach (Component c in Build(go, e)) Awake(c);
            }
        }

        // One frame: keys, then Start and Update of every enabled behaviour on an active object, then
        // what was destroyed goes, then a level that was asked for is loaded.
        public static void Frame(float deltaTime)
        {
            FrameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.up.Clear();
            Input.up.UnionWith(Input.down);
            Input.down.Clear();
            Input.down.UnionWith(pressed);
            pressed.Clear();
            Input.inputString = typed;
            typed = "";
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                if (!b.started) { b.started = true; Call(b, "Start"); }
                if (!b.destroyed) Call(b, "Update");
            }
            foreach (Object o in toDestroy.ToList()) Kill(o);
            toDestroy.Clear();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                LoadScene(level);
            }
        }

        // The visible objects of the active scene: "path: text" or "path [sprite]".
        public static List<string> Show()
        {
            List<string> lines = new List<string>();
            foreach (GameObject go in All())
            {
                if (!go.activeInHierarchy) continue;
                Renderer r = (Renderer)go.components.FirstOrDefault(c => c is Renderer);
                TextMesh t = (TextMesh)go.components.FirstOrDefault(c => c is TextMesh);
                if (r == null && t == null || r != null && !r.enabled) continue;
                string path = go.name;
                for (Transform p = go.transform.parent; p != null; p = p.parent) path = p.name + "/" + path;
                SpriteRenderer s = r as SpriteRenderer;
                lines.Add(path + (t != null ? ": " + t.text : s != null && s.sprite != null ? " [" + s.sprite.name + "]" : ""));
            }
            return lines;
        }

        internal static IEnumerable<GameObject> All()
        {
            List<GameObject> all = new List<GameObject>();
            if (ActiveScene == null) return all;
            Stack<Transform> todo = new Stack<Transform>();
            foreach (GameObject go in ActiveScene.roots.ToList()) todo.Push(go.transform);
            while (todo.Count > 0)
            {
                Transform t = todo.Pop();
                all.Add(t.gameObject);
                foreach (Transform c in t.children) todo.Push(c);
            }
            return all;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in All())
                foreach (Component c in go.components) if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            return list;
        }

        static GameObject Path(string path)
        {
            GameObject go = null;
            foreach (string part in path.Split('/'))
            {
                GameObject next = go == null
                    ? ActiveScene.roots.FirstOrDefault(r => r.name == part)
                    : go.transform.children.Select(c => c.gameObject).FirstOrDefault(c => c.name == part);
                if (next == null)
                {
                    next = new GameObject(part, ActiveScene);
                    if (go != null) next.transform.parent = go.transform;
                }
                go = next;
            }
            return go;
        }

        static List<Component> Build(GameObject go, Entry e)
        {
            List<Component> added = new List<Component>();
            foreach (string spec in e.components)
            {
                string[] s = spec.Split('*');
                Type t = game.GetType(s[0]) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + s[0]);
                if (t == null) throw new InvalidOperationException("scene table: no component " + s[0]);
                for (int i = s.Length > 1 ? int.Parse(s[1]) : 1; i > 0; i--)
                {
                    Component c = (Component)Activator.CreateInstance(t);
                    go.Attach(c);
                    added.Add(c);
                }
            }
            return added;
        }

        internal static GameObject Prefab(string path)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            Entry e;
            if (!prefabs.TryGetValue(path, out e)) return new GameObject(name, null);
            GameObject go;
            if (!prefabObjects.TryGetValue(path, out go))
            {
                prefabObjects[path] = go = new GameObject(name, null);
                Build(go, e);
            }
            return go;
        }

        internal static int SheetCount(string path)
        {
            int n;
            return sheets.TryGetValue(path, out n) ? n : 1;
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject go = new GameObject(parent == null ? original.name + "(Clone)" : original.name, parent == null ? ActiveScene : null);
            go.activeSelf = original.activeSelf;
            if (parent != null) go.transform.parent = parent;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localScale = original.transform.localScale;
            go.transform.localRotation = original.transform.localRotation;
            List<Component> scripts = new List<Component>();
            foreach (Component c in original.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component copy = c is MonoBehaviour && !IsEngineComponent(c.GetType())
                    ? (Component)Activator.CreateInstance(c.GetType())
                    : (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
                go.Attach(copy);
                if (copy is MonoBehaviour) scripts.Add(copy);
            }
            foreach (Transform child in original.transform.children.ToList()) Clone(child.gameObject, go.transform);
            foreach (Component c in scripts) Awake(c);
            return go;
        }

        internal static bool IsEngineComponent(Type t)
        {
            return !typeof(MonoBehaviour).IsAssignableFrom(t) || t.Assembly != game && t.Assembly.GetName().Name != "Game";
        }

        static bool Made(string name, bool destroyed = true)
        {
            foreach (string p in prefabs.Keys)
            {
                string n = p.Substring(p.LastIndexOf('/') + 1);
                if (name == n || name == n + "(Clone)") return true;
            }
            foreach (string r in runtimeNames)
                if (r.EndsWith("*") ? name.StartsWith(r.TrimEnd('*')) : name == r) return true;
            return destroyed && ActiveScene.destroyedNames.Contains(name);
        }

        internal static GameObject Find(string name)
        {
            if (ActiveScene == null) return null;
            List<GameObject> named = All().Where(go => go.name == name).ToList();
            GameObject found = named.FirstOrDefault(go => go.activeInHierarchy);
            if (found != null || named.Count > 0 || Made(name)) return found;
            return new GameObject(name, ActiveScene);
        }

        internal static Transform FindChild(Transform t, string path)
        {
            foreach (string name in path.Split('/'))
            {
                Transform child = t.children.FirstOrDefault(c => c.name == name && !c.destroyed);
                if (child == null)
                {
                    // A child destroyed under this parent stays gone; one of a new copy of a prefab is there.
                    if (Made(name, false) || t.gone.Contains(name)) return null;
                    child = new GameObject(name, null).transform;
                    child.parent = t;
                }
                t = child;
            }
            return t;
        }

        internal static Camera MainCamera()
        {
            GameObject go = Find("Main Camera");
            return go == null ? null : go.GetComponent<Camera>();
        }

        internal static void Destroy(Object o)
        {
            if (o != null && !toDestroy.Contains(o)) toDestroy.Add(o);
        }

        static void Kill(Object o)
        {
            if (o.destroyed) return;
            GameObject go = o as GameObject;
            if (go == null)
            {
                Component c = o as Component;
                if (c != null) c.gameObject.components.Remove(c);
                o.destroyed = true;
                return;
            }
            if (go.scene != null) go.scene.destroyedNames.Add(go.name);
            if (go.transform.parent != null) { go.transform.parent.children.Remove(go.transform); go.transform.parent.gone.Add(go.name); }
            else if (go.scene != null) go.scene.roots.Remove(go);
            foreach (Transform child in go.transform.children.ToList()) Kill(child.gameObject);
            foreach (Component c in go.components) c.destroyed = true;
            go.destroyed = true;
        }

        // As Unity's serialization leaves them: a script's public lists, arrays and strings are never null.
        internal static void Deserialize(Component c)
        {
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.GetValue(c) != null || f.DeclaringType.Assembly != c.GetType().Assembly) continue;
                Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(c, "");
                else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
            }
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour) Call(c, "Awake");
        }

        static MethodInfo Method(Type t, string name, int args)
        {
            for (; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
                if (m != null) return m;
            }
            return null;
        }

        // A script's exception is printed, as Unity logs it, and the frame goes on.
        static void Call(Component c, string name, params object[] args)
        {
            MethodInfo m = Method(c.GetType(), name, args.Length);
            if (m == null) return;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException;
                string where = inner.StackTrace == null ? "" : inner.StackTrace.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => !l.StartsWith("at System.") && !l.StartsWith("at UnityEngine.")) ?? "";
                Console.WriteLine(inner.GetType().Name + ": " + inner.Message + " " + where);
            }
        }

        internal static void Send(GameObject go, string name, object value)
        {
            foreach (Component c in go.components.ToList())
                if (c is MonoBehaviour) Call(c, name, value == null ? new object[0] : new[] { value });
        }
    }
}
