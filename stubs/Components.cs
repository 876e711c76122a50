// Stand-in for the Unity engine: renderers, camera, animator and log, holding values and drawing nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f);
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset { get; set; }
    }

    public class MeshRenderer : Component
    {
        Material instance;

        public Material material => instance ??= new Material();
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools;

        /// <summary>
        /// This stub stores any name, whereas Unity's Animator only sets parameters its controller
        /// defines and warns about others.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            (bools ??= new Dictionary<string, bool>())[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools != null && bools.TryGetValue(name, out bool value) && value;
        }
    }
}
