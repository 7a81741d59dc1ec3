// Stand-in for the Unity engine's built-in components and UI: plain state that the scripts set
// and read. Nothing is rendered, simulated or played; sounds and gizmos are written to the console.
using System;
using System.Collections.Generic;
using System.IO;
using BigGustave;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.TRS(position, rotation); } }

        public void LookAt(Transform target)
        {
            var direction = target.position - position;
            if (direction.sqrMagnitude > 0) rotation = Quaternion.LookRotation(direction);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }

    public class Canvas : Behaviour { }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out var v) && v; }
        public override string ToString() { return "Animator " + string.Join(", ", bools); }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Play only prints the object's name; Unity's AudioSource.Play starts the assigned clip.
        /// </summary>
        public void Play() { Console.WriteLine(name + ": play"); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
        public void SetTextureScale(string name, Vector2 value) { scales[name] = value; }
        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out var v) ? v : new Vector2(0, 0); }
        public Vector2 GetTextureScale(string name) { return scales.TryGetValue(name, out var v) ? v : new Vector2(1, 1); }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var p in offsets) parts.Add(p.Key + " offset " + p.Value);
            foreach (var p in scales) parts.Add(p.Key + " scale " + p.Value);
            return "Material " + string.Join(", ", parts);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class TrailRenderer : Renderer
    {
        public float startWidth = 1, endWidth = 1;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public enum RigidbodyConstraints { None = 0, FreezePosition = 14 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public class Collision
    {
        public GameObject gameObject { get; private set; }
        public Collision(GameObject other) { gameObject = other; }
    }

    // Art is not part of the scripts: a sprite is a blank placeholder known by its name.
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public static class Screen
    {
        /// <summary>
        /// Screen size is fixed at 1280 by 720 here; Unity reports the actual window or display
        /// size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public class Texture2D : Object
    {
        readonly int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        // Nothing is rendered here, so the pixels read are blank.
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        /// <summary>
        /// Encodes a PNG of the texture's size whose pixels were never set; Unity encodes the
        /// texture's stored pixels.
        /// </summary>
        public byte[] EncodeToPNG()
        {
            var png = PngBuilder.Create(width, height, true);
            using (var stream = new MemoryStream())
            {
                png.Save(stream);
                return stream.ToArray();
            }
        }
    }

    public static class Gizmos
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static Color color = Color.white;

        // Draws nothing: prints where the cube would be.
        public static void DrawCube(Vector3 center, Vector3 size)
        {
            Console.WriteLine("Gizmos.DrawCube centre " + matrix.MultiplyPoint3x4(center) + " size " + size + " colour " + color);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }
    public class Image : Behaviour { public Sprite sprite; }
    public class Button : Behaviour { public bool interactable = true; }
    public class Slider : Behaviour { public float value; }
    public class Scrollbar : Behaviour { public float value; }
}
