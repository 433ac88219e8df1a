// Stand-in for the Unity engine: objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any tag is accepted here, while Unity throws on a tag not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public readonly Transform transform;
        public readonly Scene scene;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>New objects join the scene being built, or their parent's scene.</summary>
        public GameObject(string name, Transform parent = null)
        {
            this.name = name;
            scene = parent != null ? parent.gameObject.scene : SceneManager.building;
            scene?.objects.Add(this);
            transform = AddComponent<Transform>();
            transform.parent = parent;
            parent?.children.Add(transform);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            Engine.Awaken(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.Awaken(this);
            return c;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        /// <summary>This object first, then its children, depth first.</summary>
        public T GetComponentInChildren<T>() where T : class =>
            GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Coroutine { }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Run(new Engine.Routine { owner = this, body = routine });
            return new Coroutine();
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>Children follow their parent's position (rotation and scale are not passed on).</summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation.eulerAngles += new Vector3(xAngle, yAngle, zAngle);
    }
}
