// Stands in for the Unity engine: meshes, renderers, colliders, animators, sound and sprites.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Mesh : Object
    {
        Vector2[][] sets = new Vector2[8][];

        // As in Unity, each uv set is read and written as a copy.
        Vector2[] Get(int i) => (Vector2[])(sets[i] ?? new Vector2[0]).Clone();
        void Set(int i, Vector2[] value) => sets[i] = (Vector2[])value.Clone();

        /// <summary>
        /// This stub accepts an array of any length and has no vertices, whereas Unity's Mesh
        /// rejects a uv array whose length is not its vertex count.
        /// </summary>
        public Vector2[] uv { get => Get(0); set => Set(0, value); }
        public Vector2[] uv2 { get => Get(1); set => Set(1, value); }
        public Vector2[] uv3 { get => Get(2); set => Set(2, value); }
        public Vector2[] uv4 { get => Get(3); set => Set(3, value); }
        public Vector2[] uv5 { get => Get(4); set => Set(4, value); }
        public Vector2[] uv6 { get => Get(5); set => Set(5, value); }
        public Vector2[] uv7 { get => Get(6); set => Set(6, value); }

        internal Mesh Copy() => new Mesh { name = name + "(Clone)", sets = (Vector2[][])sets.Clone() };
    }

    public class SkinnedMeshRenderer : Component
    {
        Dictionary<int, float> weights = new Dictionary<int, float>();
        public Mesh sharedMesh { get; set; }

        public void SetBlendShapeWeight(int index, float value) => weights[index] = value;

        public float GetBlendShapeWeight(int index) => weights.TryGetValue(index, out float value) ? value : 0f;

        internal override Component Copy()
        {
            var copy = (SkinnedMeshRenderer)base.Copy();
            copy.weights = new Dictionary<int, float>(weights);
            return copy;
        }
    }

    public class MeshCollider : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Animator : Component
    {
        HashSet<string> triggers = new HashSet<string>();
        public float speed { get; set; } = 1f;

        public void SetTrigger(string name) => triggers.Add(name);

        public bool GetBool(string name) => triggers.Contains(name);

        internal override Component Copy()
        {
            var copy = (Animator)base.Copy();
            copy.triggers = new HashSet<string>(triggers);
            return copy;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Component
    {
        float level = 1f;
        double playedAt = double.NegativeInfinity;
        public AudioClip clip { get; set; }
        public float pitch { get; set; } = 1f;
        public float volume { get => level; set => level = value < 0f ? 0f : value > 1f ? 1f : value; }

        /// <summary>True for the clip's length in frame time after Play.</summary>
        public bool isPlaying => clip != null && Engine.clock - playedAt < clip.length;

        /// <summary>
        /// This only records the clock: no sound plays and pitch is ignored, so isPlaying lasts
        /// clip.length at any pitch. In Unity, a higher pitch ends the clip sooner.
        /// </summary>
        public void Play() => playedAt = Engine.clock;
    }

    public class CharacterController : Component
    {
        // No collisions: the move is applied as it is.
        public void Move(Vector3 motion) => transform.position += motion;
    }

    public class Sprite : Object { }
}
