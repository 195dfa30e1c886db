// Stand-in for the Unity engine's GameObject, Component, MonoBehaviour and Transform: a tree of named objects
// holding components, shown or hidden, and SendMessage and BroadcastMessage calling a named method as the engine does.
using System.Reflection;

namespace UnityEngine {

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject {
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject (string name) {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public GameObject gameObject => this;

        public void SetActive (bool value) {
            // Only the flag changes, unlike Unity, which also runs OnEnable or OnDisable on the
            // object's scripts.
            activeSelf = value;
        }

        public T AddComponent<T> () where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent (Type type) {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

        public Component GetComponent (Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        // Calls the method, public or not, on each MonoBehaviour of this object; a GameObject handed to a method
        // that takes a component or a string is passed as that component of it or as its name.
        public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) {
                var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null) continue;
                var type = method.GetParameters().Select(p => p.ParameterType).FirstOrDefault();
                if (value is GameObject obj && type != typeof(GameObject)) value = type == typeof(string) ? obj.name : obj.GetComponent(type);
                method.Invoke(behaviour, type == null ? null : new[] { value });
                received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage (string methodName) {
            SendMessage(methodName, null, SendMessageOptions.DontRequireReceiver);
            for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.BroadcastMessage(methodName);
        }
    }

    public class Component {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T> () => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent {
            get => parentTransform;
            set {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild (int index) => children[index];
    }
}
