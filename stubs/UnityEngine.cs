// Stand-in for the Unity engine: only the members that the scripts in src/ call, and the frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }

        internal N.Vector3 N => new(x, y, z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.N + b.N);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.N - b.N);
        public static Vector3 operator -(Vector3 a) => new(-a.N);

        // Vectors a rounding error apart count as equal.
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).N.LengthSquared() < 1e-9f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target.N - current.N;
            var length = d.Length();
            return length <= maxDistanceDelta ? target : new(current.N + d / length * maxDistanceDelta);
        }
    }

    public class Transform
    {
        public Vector3 position;
        N.Quaternion rotation = N.Quaternion.Identity;

        public Vector3 up => Turn(0, 1, 0);
        public Vector3 right => Turn(1, 0, 0);

        // Degrees; setting applies z, then x, then y.
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = Turn(0, 0, 1), u = up, r = right;
                return new(Degrees(Math.Asin(Math.Clamp(-f.y, -1, 1))), Degrees(Math.Atan2(f.x, f.z)),
                    Degrees(Math.Atan2(r.y, u.y)));
            }
            set => rotation = N.Quaternion.CreateFromYawPitchRoll(Radians(value.y), Radians(value.x), Radians(value.z));
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.N), Radians(angle));
            position = point + new Vector3(N.Vector3.Transform((position - point).N, q));
            rotation = N.Quaternion.Normalize(q * rotation);
        }

        Vector3 Turn(float x, float y, float z) => new(N.Vector3.Transform(new N.Vector3(x, y, z), rotation));

        static float Radians(float degrees) => degrees * MathF.PI / 180;

        // Read back in [0, 360).
        static float Degrees(double radians) => (float)(radians * 180 / Math.PI % 360 + 360) % 360;
    }

    public class GameObject
    {
        public Transform transform = new();
        public bool activeSelf = true;
        internal bool keptOnLoad;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Engine.scripts.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        public static void DontDestroyOnLoad(GameObject target) => target.keptOnLoad = true;
    }

    public class Camera : Component
    {
        /// <summary>
        /// This starts at 0 in this stub, whereas a new Unity camera has a field of view of 60.
        /// </summary>
        public float fieldOfView;
    }

    public static class Time
    {
        /// <summary>
        /// Here realtimeSinceStartup advances only by frame deltas, unlike Unity, where it follows
        /// the wall clock.
        /// </summary>
        public static float deltaTime, timeSinceLevelLoad, realtimeSinceStartup;
    }

    public enum KeyCode { RightArrow, LeftArrow, UpArrow, DownArrow, R }

    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random source = new();

        /// <summary>
        /// The max is never returned here, unlike Unity's float Range, which includes it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    // The engine's own part, driven by the host.
    public static class Engine
    {
        internal static readonly List<Component> scripts = new();
        static readonly HashSet<Component> started = new();

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.timeSinceLevelLoad += deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            // Scripts on inactive objects still get Start and Update here, unlike Unity, which
            // skips them.
            foreach (var script in scripts.ToArray())
            {
                if (started.Add(script))
                {
                    Call(script, "Start");
                }
                Call(script, "Update");
            }
        }

        // Drops every object and restarts time.
        public static void Reset()
        {
            scripts.Clear();
            started.Clear();
            Input.held.Clear();
            Time.timeSinceLevelLoad = Time.realtimeSinceStartup = 0;
            SceneManagement.SceneManager.loadedScene = null;
        }

        static void Call(Component script, string name) => script.GetType()
            .GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        // The scenes' contents are not written: loading one drops the objects not kept.
        public static void LoadScene(string sceneName)
        {
            // The load happens at once here, whereas Unity finishes LoadScene in the next frame.
            loadedScene = sceneName;
            Time.timeSinceLevelLoad = 0;
            Engine.scripts.RemoveAll(script => !script.gameObject.keptOnLoad);
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot { }
}
