// Stand-in for Unity: Renderer, AudioClip, AudioSource and Animation. Nothing is drawn or heard.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class AudioClip : Object
    {
        // Set by a host or a test: the clip's length in seconds.
        public float length;
    }

    public class AudioSource : Behaviour
    {
        float playedAt;
        bool playing;
        public AudioClip clip;
        public float volume = 1;
        public bool mute;

        public bool isPlaying
        {
            get { return playing && clip != null && Time.time - playedAt < clip.length; }
        }

        public void Play() { playing = true; playedAt = Time.time; }
        public void Stop() { playing = false; }
        public void Pause() { playing = false; }
        public void PlayOneShot(AudioClip oneShot) { }
    }

    public class Animation : Behaviour
    {
        string current;

        public bool isPlaying { get { return current != null; } }
        public bool IsPlaying(string name) { return current == name; }
        public bool Play() { current = ""; return true; }
        public bool Play(string animation) { current = animation; return true; }
        public void Stop() { current = null; }
    }
}
