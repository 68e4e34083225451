// Stand-in for Unity's UnityEngine (the engine is not rebuilt here): game objects that hold components,
// and transforms that parent them, with only the members that GameManager and the example call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(){
            AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new(){
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component{
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.GetComponent<Transform>();

        // Searches this object first, then its children, depth first, as Unity does.
        public T GetComponentInChildren<T>() where T : Component{
            return gameObject.GetComponent<T>() ?? transform.children.Select(child => child.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);
        }
    }

    public class Transform : Component
    {
        private Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent){
            this.parent?.children.Remove(this);
            this.parent = parent;
            // A null parent throws here, unlike Unity, where it moves the object to the scene
            // root.
            parent.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Canvas : Component
    {
        public bool enabled { get; set; } = true;
    }
}
