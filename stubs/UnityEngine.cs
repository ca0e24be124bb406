// Stand-in for the Unity engine, which does not run here and is not rebuilt: only the members
// that the scripts call. Every GameObject goes into one scene list; nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of the engine's objects; Instantiate copies a GameObject with its components.
    /// </summary>
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = position;
            foreach (Component c in original.components)
            {
                Component copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            return clone;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform
    {
        public Vector3 position;
    }

    public enum PrimitiveType { Sphere, Cube }

    /// <summary>
    /// An object of the scene with a tag, a position and its components.
    /// </summary>
    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.Find(g => g.tag == tag);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            return new GameObject(type.ToString());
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
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Random
    {
        private static System.Random rng = new System.Random();

        public static void InitState(int seed)
        {
            rng = new System.Random(seed);
        }

        // max is excluded
        public static int Range(int min, int max)
        {
            return rng.Next(min, max);
        }

        public static float value => (float)rng.NextDouble();
    }
}
