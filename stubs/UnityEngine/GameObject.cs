// Stand-in for UnityEngine.GameObject: a named node of the scene with its components, a Transform and an active flag.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            EngineLoop.objects.Add(this);
            Attach(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            foreach (Type type in components.Where(type => !typeof(Transform).IsAssignableFrom(type)))
                AddComponent(type);
        }

        public Transform transform => (Transform)components[0];

        public GameObject gameObject => this;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            // Only Awake follows activation here; unlike Unity, no OnEnable or OnDisable is ever
            // called.
            if (value)
                EngineLoop.Wake(this);
        }

        public Component AddComponent(Type type)
        {
            Attach((Component)Activator.CreateInstance(type, true));
            // Unlike Unity, which wakes just the new component, this wakes every script of the
            // hierarchy that has not yet had Awake.
            EngineLoop.Wake(this);
            return components[components.Count - 1];
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // The object itself first, then its children depth-first.
        public T GetComponentInChildren<T>() => Hierarchy().SelectMany(part => part.components).OfType<T>().FirstOrDefault();

        // The first live, active object of that name.
        public static GameObject Find(string name) => EngineLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        internal IEnumerable<GameObject> Hierarchy() => transform.children.SelectMany(child => child.gameObject.Hierarchy()).Prepend(this);

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }
    }
}
