// Stand-in for Unity's scene objects (Object, GameObject, Component, MonoBehaviour): no frames, coroutines run to their end at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		
		/// <summary>
		/// Only tests for null; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object inObject) {
			return !ReferenceEquals(inObject, null);
		}
	}
	
	public class Component : Object {
		public GameObject gameObject;
		
		public Transform transform {
			get { return gameObject.transform; }
		}
		
		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
		
		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}
	
	public class Transform : Component {
	}
	
	public class MeshFilter : Component {
	}
	
	public class Coroutine {
	}
	
	public class MonoBehaviour : Component {
		public Coroutine StartCoroutine(IEnumerator inRoutine) {
			while (inRoutine.MoveNext()) {
				if (inRoutine.Current is IEnumerator) {
					StartCoroutine((IEnumerator)inRoutine.Current);
				}
			}
			return new Coroutine();
		}
	}
	
	public class GameObject : Object {
		List<Component> _components = new List<Component>();
		
		public Transform transform;
		
		public GameObject(string inName) {
			name = inName;
			transform = AddComponent<Transform>();
		}
		
		public T GetComponent<T>() {
			foreach (Component c in _components) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default(T);
		}
		
		/// <summary>
		/// Calls Awake and then Start at once, whereas Unity runs Start later, before the
		/// component's first frame. Here, Start sees only the components that were added earlier.
		/// </summary>
		public T AddComponent<T>() where T : Component {
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			_components.Add(component);
			
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (FieldInfo field in typeof(T).GetFields(flags)) {
				Type t = field.FieldType;
				if (field.GetValue(component) != null || !(field.IsPublic || field.IsDefined(typeof(SerializeField)))) {
					continue;
				}
				if (t.IsArray) {
					field.SetValue(component, Array.CreateInstance(t.GetElementType(), 0));
				}
				else if ((t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
					|| (t.IsClass && !t.IsGenericType && t != typeof(string) && t.IsDefined(typeof(SerializableAttribute), false))) {
					field.SetValue(component, Activator.CreateInstance(t));
				}
			}
			
			MethodInfo awake = typeof(T).GetMethod("Awake", flags, null, Type.EmptyTypes, null);
			if (awake != null) {
				awake.Invoke(component, null);
			}
			MethodInfo start = typeof(T).GetMethod("Start", flags, null, Type.EmptyTypes, null);
			if (start != null) {
				IEnumerator routine = start.Invoke(component, null) as IEnumerator;
				if (routine != null) {
					(component as MonoBehaviour).StartCoroutine(routine);
				}
			}
			return component;
		}
	}
	
	public class SerializeField : Attribute {
	}
	
	public class HideInInspector : Attribute {
	}
}
