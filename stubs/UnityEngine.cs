// Stands in for the Unity engine, which can't run here.
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine;

public static class Vector3Extensions {
	extension (Vector3 v) {
		public Vector3 normalized => Vector3.Normalize(v);
	}
}
public struct Quaternion {
	public static Quaternion identity;
	public Vector3 eulerAngles;
}
public class Component {
	public Transform transform;
}
public class MonoBehaviour : Component {
	/// <summary>
	/// Calls back from a thread-pool task, unlike Unity, which invokes on the main thread.
	/// </summary>
	public void Invoke (string name, float seconds) => Task.Delay((int)(seconds * 1000)).ContinueWith(t => transform.SendMessage(name));
	/// <summary>
	/// Copies only the tag and position, unlike Unity, which clones the whole object.
	/// </summary>
	public static void Instantiate (Transform original, Vector3 position, Quaternion rotation) => new Transform(original.tag) { position = position };
}
public class Transform {
	public static List<Transform> scene = new();
	public string tag;
	public Transform parent;
	public Vector3 position, localPosition, eulerAngles;
	Component[] components;
	public Transform (string tag, params Component[] components) {
		this.tag = tag;
		this.components = components;
		foreach (var c in components) c.transform = this;
		scene.Add(this);
	}
	public Transform GetChild (int i) => scene.FindAll(t => t.parent == this)[i];
	public Quaternion rotation => new() { eulerAngles = eulerAngles };
	public Vector3 up => new(-MathF.Sin(eulerAngles.Z * MathF.PI / 180), MathF.Cos(eulerAngles.Z * MathF.PI / 180), 0);
	public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
	public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	public Renderer renderer => GetComponent<Renderer>();
	public void SendMessage (string name, params object[] args) {
		foreach (var c in components) c.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args);
	}
}
public class Collider2D : Component {}
public class Renderer : Component {
	public bool enabled = true;
}
public class Animator : Component {
	public void SetTrigger (string name) {}
}
public class Rigidbody2D : Component {
	public Vector3 velocity, force;
	public void AddForce (Vector3 force) => this.force += force;
}
public class Camera : Component {
	public static Camera main;
	public Camera () => main = this;
	public Vector3 ScreenToWorldPoint (Vector3 point) => transform.position + point;
}
public static class Input {
	public static Vector3 mousePosition;
	public static bool mouseButton;
	/// <summary>
	/// Ignores the button and returns a held flag, unlike Unity, which reports only the press
	/// frame.
	/// </summary>
	public static bool GetMouseButtonDown (int button) => mouseButton;
}
public static class Application {
	public static int loadedLevel;
	public static Action<int> build;
	public static void LoadLevel (int level) {
		lock (Transform.scene) {
			Transform.scene.Clear();
			build(level);
			loadedLevel = level;
		}
	}
}
