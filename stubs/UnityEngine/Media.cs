// Stand-in for the Unity engine: sprites, text assets, sound and the animator. Nothing is drawn or heard.
using System;

namespace UnityEngine
{
    /// <summary>A blank placeholder of 100 by 100 pixels.</summary>
    public class Sprite : Object
    {
        public Rect textureRect = new Rect(0, 0, 100, 100);
        public float pixelsPerUnit = 100;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class TextAsset : Object
    {
        public readonly string text;

        public TextAsset(string text)
        {
            this.text = text;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        float level = 1;
        public AudioClip clip;
        public bool isPlaying;

        /// <summary>Kept within 0..1, as Unity does.</summary>
        public float volume { get => level; set => level = Math.Clamp(value, 0, 1); }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>No animation plays here, so its parameters are not kept.</summary>
    public class Animator : Component
    {
        public void SetBool(string name, bool value) { }
    }
}
