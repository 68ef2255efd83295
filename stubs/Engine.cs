// Stand-in for the Unity engine: scene objects, components and the player loop that Unity runs.
// Nothing is drawn. The host builds the scene in code and calls EngineLoop.Frame() once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; } = "";
    }

    public class Transform
    {
        public Vector3 position { get; set; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public Transform transform { get; } = new Transform();

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// As in Unity, a component added to an active object is awoken and enabled at once; on an
        /// inactive object that waits until the object becomes active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour)
            {
                behaviour.Enable();
            }
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                if (value)
                {
                    behaviour.Enable();
                }
                else
                {
                    behaviour.Disable();
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    /// <summary>
    /// The lifecycle methods (Awake, OnEnable, Start, Update, OnGUI, OnDisable) are found by name,
    /// private or public, as Unity finds them.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal static readonly List<MonoBehaviour> running = new List<MonoBehaviour>();

        private readonly List<Routine> routines = new List<Routine>();
        private bool awoken;
        private bool started;

        private class Routine
        {
            public IEnumerator body;
            public int frame;
            public float resumeAt;
            public bool endOfFrame;
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Routine added = new Routine { body = routine };
            routines.Add(added);
            Step(added);
        }

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            running.Add(this);
            Call("OnEnable");
        }

        internal void Disable()
        {
            running.Remove(this);
            routines.Clear();
            Call("OnDisable");
        }

        internal void Call(string method)
        {
            MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal void StartOnce()
        {
            if (!started)
            {
                started = true;
                Call("Start");
            }
        }

        /// <summary>
        /// Resumes each coroutine whose wait is over: yield null and WaitForSeconds in a later
        /// frame, WaitForEndOfFrame at the end of the frame it was yielded in.
        /// </summary>
        internal void RunCoroutines(bool endOfFrame)
        {
            foreach (Routine routine in routines.ToArray())
            {
                bool due = endOfFrame
                    ? routine.endOfFrame && EngineLoop.frameCount >= routine.frame
                    : !routine.endOfFrame && EngineLoop.frameCount > routine.frame && EngineLoop.time >= routine.resumeAt;
                if (due && routines.Contains(routine))
                {
                    Step(routine);
                }
            }
        }

        private void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            object wait = routine.body.Current;
            routine.frame = EngineLoop.frameCount;
            routine.endOfFrame = wait is WaitForEndOfFrame;
            routine.resumeAt = EngineLoop.time + (wait is WaitForSeconds seconds ? seconds.seconds : 0);
        }
    }

    /// <summary>
    /// The host's handle on the player loop. Game time, which WaitForSeconds counts, moves on by
    /// a sixtieth of a second each frame, as at a steady 60 frames a second.
    /// </summary>
    public static class EngineLoop
    {
        internal static int frameCount;
        internal static float time;

        public static void Frame()
        {
            frameCount++;
            time += 1f / 60;
            Input.NextFrame();
            Each(behaviour => behaviour.StartOnce());
            Each(behaviour =>
            {
                behaviour.StartOnce();
                behaviour.Call("Update");
            });
            Each(behaviour => behaviour.RunCoroutines(false));
            Each(behaviour => behaviour.Call("OnGUI"));
            Each(behaviour => behaviour.RunCoroutines(true));
        }

        private static void Each(Action<MonoBehaviour> step)
        {
            foreach (MonoBehaviour behaviour in MonoBehaviour.running.ToArray())
            {
                if (MonoBehaviour.running.Contains(behaviour))
                {
                    step(behaviour);
                }
            }
        }
    }
}
