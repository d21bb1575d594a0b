// Stand-in for the Unity engine: only what the scripts in src/ call, plus the frame loop and the
// scene loading they rely on. The host (example/) gives the build order and builds each scene's
// objects; nothing is rendered and there is no hierarchy, physics, input system or UI event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        // True when the object exists, as in `if(Fire_Btn)`.
        public static implicit operator bool(Object exists) => exists is not null;
    }

    public class GameObject : Object
    {
        public string name;
        public bool activeSelf;
        public Transform transform = new Transform();
        public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

        // Joins the loaded scene; active or not as the scene holds it, with no message sent.
        public GameObject(string name, bool active = true)
        {
            this.name = name;
            activeSelf = active;
            SceneManager.objects.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var script = new T { gameObject = this };
            scripts.Add(script);
            return script;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            foreach (var script in scripts.ToArray())
                script.Send(value ? "OnEnable" : "OnDisable");
        }

        public static GameObject Find(string name) =>
            SceneManager.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        // Runs the routine up to its first yield; the frame loop resumes it.
        public void StartCoroutine(IEnumerator routine) => SceneManager.Step(routine);

        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position.x += translation.x;
            position.y += translation.y;
            position.z += translation.z;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static float GetFloat(string key, float defaultValue) => prefs.TryGetValue(key, out var value) && value is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void DeleteAll() => prefs.Clear();

        static void Set(string key, object value)
        {
            prefs[key] = value;
            Console.WriteLine(FormattableString.Invariant($"PlayerPrefs: {key} = {value}"));
        }
    }

    public static class Application
    {
        // Set by Quit, so the host can end.
        public static bool hasQuit;

        public static void Quit()
        {
            Console.WriteLine("Application: the game quits");
            hasQuit = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("Application: the phone opens " + url);
        public static void LoadLevel(int index) => SceneManager.LoadScene(SceneManager.scenesInBuild[index]);
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static int loadedLevel => SceneManager.scenesInBuild.IndexOf(SceneManager.loadedScene);
    }
}

namespace UnityEngine.UI
{
    public class Slider : Object
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Given by the host: the scenes in build order, and what builds a scene's objects.
        public static List<string> scenesInBuild = new List<string>();
        public static Action<string> buildScene;
        public static string loadedScene;
        public static readonly List<GameObject> objects = new List<GameObject>();

        // Each running coroutine and the scaled seconds it still waits.
        static readonly Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();
        static string pending;

        // Loads at the end of the current frame.
        public static void LoadScene(string sceneName) => pending = sceneName;

        // One frame of the given length: Update to active objects' scripts, then coroutines,
        // then a scene load asked for during the frame.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (var script in ActiveScripts())
                script.Send("Update");
            foreach (var routine in routines.Keys.ToArray())
                if ((routines[routine] -= Time.deltaTime) <= 0)
                    Step(routine);
            if (pending != null)
                Load();
        }

        static List<MonoBehaviour> ActiveScripts() => objects.Where(o => o.activeSelf).SelectMany(o => o.scripts).ToList();

        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines[routine] = (routine.Current as WaitForSeconds)?.seconds ?? 0;
            else
                routines.Remove(routine);
        }

        // Drops the old scene, has the host build the new one, then sends OnEnable and then Start
        // to the scripts of its active objects.
        static void Load()
        {
            loadedScene = pending;
            pending = null;
            objects.Clear();
            routines.Clear();
            buildScene(loadedScene);
            var awake = ActiveScripts();
            awake.ForEach(script => script.Send("OnEnable"));
            awake.ForEach(script => script.Send("Start"));
        }
    }
}
