// Stand-in for the Unity engine: sound. Clips are blank placeholders with a name; playing one writes
// its name to the console.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
    }
}
