// Stand-in for the Unity engine (UnityEngine), which can't run here: a plain object model with
// just the members that the mod, the game stand-in and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) => o is not null;

		/// <summary>
		/// Copies the object with its components and children; what the copy holds of other
		/// objects (materials, prefabs) is shared, all else is copied, so the original stays as it was.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Transform parent = null)
		{
			var copy = new GameObject(original.name);
			copy.components.Clear();
			foreach (Component c in original.components)
			{
				var clone = (Component)CopyFields(c);
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (GameObject child in original.children) Instantiate(child, copy.transform);
			copy.transform.SetParent(parent);
			return copy;
		}

		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static object CopyFields(object value)
		{
			object copy = memberwiseClone.Invoke(value, null);
			for (Type t = copy.GetType(); t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(copy, Copy(f.GetValue(copy)));
			return copy;
		}

		static object Copy(object value)
		{
			if (value is null or string or Object || value.GetType().IsValueType) return value;
			if (value is Array array)
			{
				array = (Array)array.Clone();
				for (int i = 0; i < array.Length; i++) array.SetValue(Copy(array.GetValue(i)), i);
				return array;
			}
			return CopyFields(value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponentInParent<T>()
		{
			for (GameObject o = gameObject; o; o = o.parent)
				if (o.GetComponent<T>() is T found) return found;
			return default;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<GameObject> children = new List<GameObject>();
		internal GameObject parent;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform => (Transform)components[0];

		/// <summary>Adds the component and, as the engine does, calls its Awake.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>() => components.OfType<T>().Concat(children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
	}

	public class Transform : Component
	{
		public Vector3 localScale = Vector3.one;

		public void SetParent(Transform parent)
		{
			gameObject.parent?.children.Remove(gameObject);
			gameObject.parent = parent?.gameObject;
			gameObject.parent?.children.Add(gameObject);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 one = new Vector3(1f, 1f, 1f);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

		public override string ToString() => $"({x}, {y}, {z})";
	}

	public class Renderer : Component
	{
		public Material[] materials = new Material[0];
	}

	public class Material : Object
	{
		public Material(string name) => this.name = name;
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys) => this.keys = keys;
	}

	public struct Keyframe
	{
		public float time, value;

		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
