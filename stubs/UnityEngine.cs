// A plain stand-in for the Unity engine: only what src/ calls, and Tick, the host's frame.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

	public static Vector3 forward => new(0, 0, 1);
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
}

public static class Mathf {
	public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public static class Time {
	/// <summary>
	/// This is fixed at 0.02 here. Unity's deltaTime is read-only and measured each frame.
	/// </summary>
	public static float deltaTime = 0.02f;
}

public static class Input {
	public static HashSet<KeyCode> held = new();
	public static bool GetKey(KeyCode key) => held.Contains(key);
}

public class Component {
	public string name;
	private Transform own_transform;

	public Transform transform => this as Transform ?? (own_transform ??= new());

	public void SendMessage(string methodName, object value = null) {
		GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(this, value == null ? null : new[] { value });
	}
}

public class Transform : Component {
	public Vector3 localPosition, eulerAngles;

	/// <summary>
	/// This adds straight to localPosition and ignores rotation, whereas Unity's Translate moves
	/// along the object's own axes by default.
	/// </summary>
	public void Translate(Vector3 translation) => localPosition += translation;
	public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public class Light : Component {
	public float intensity = 1;
}

public class Collider : Component { }

public class MonoBehaviour : Component {
	private List<IEnumerator> routines = new();

	public void StartCoroutine(IEnumerator routine) {
		if (routine.MoveNext()) {
			routines.Add(routine);
		}
	}

	public void StopAllCoroutines() => routines.Clear();

	public void Tick() {
		SendMessage("Update");
		routines.RemoveAll(routine => !routine.MoveNext());
	}
}
