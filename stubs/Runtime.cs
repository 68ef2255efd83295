// Stand-in for the Unity engine: values and services (Vector3, Time, Screen, Application, Debug).
// Debug writes to the console; Application.Quit raises Application.quitting, which ends the host's loop.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);

    public struct Resolution
    {
        public int width;
        public int height;
    }

    public static class Screen
    {
        public static Resolution currentResolution => new Resolution { width = 1920, height = 1080 };
    }

    public static class Time
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine(message);
    }
}
