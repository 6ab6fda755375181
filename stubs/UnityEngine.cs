// A plain stand-in for the Unity engine: what src/ and the start call.
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Space, LeftArrow, RightArrow, A, D, R }

public struct Vector3(float x, float y, float z) {
	public float x = x, y = y, z = z;
	public static readonly Vector3 zero = new(), up = new(0, 1, 0), left = new(-1, 0, 0), right = new(1, 0, 0);

	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public override string ToString() => $"({x:0.#}, {y:0.#}, {z:0.#})";
}

public static class Input {
	static KeyCode[] held = [], before = [];

	public static void Hold(KeyCode[] keys)
	{
		before = held;
		held = keys;
	}

	public static bool GetKey(KeyCode key) => held.Contains(key);
	public static bool GetKeyDown(KeyCode key) => GetKey(key) && !before.Contains(key);

	/// <summary>
	/// Ignores the axis name and jumps straight to -1, 0 or 1, unlike Unity, whose named axes ease
	/// towards their value.
	/// </summary>
	public static float GetAxis(string axisName) => (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1 : 0);
}

public static class Time {
	/// <summary>
	/// Fixed here, unlike Unity, where deltaTime varies from frame to frame outside FixedUpdate.
	/// </summary>
	public const float deltaTime = 0.02f;
}

public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);
}

public class GameObject {
	public static List<GameObject> scene = [];
	public string tag = "Untagged";
	public bool activeSelf = true;
	public Transform transform;
	internal bool kept, started;
	List<Component> components = [];

	public GameObject()
	{
		scene.Add(this);
		transform = AddComponent<Transform>();
	}

	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SetActive(bool value) => activeSelf = value;

	public void SendMessage(string methodName, params object[] args)
	{
		foreach (var component in components)
			component.GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, args);
	}

	public static void Frame()
	{
		foreach (var gameObject in Active().Where(gameObject => !gameObject.started))
		{
			gameObject.started = true;
			gameObject.SendMessage("Awake");
			gameObject.SendMessage("Start");
		}
		foreach (var gameObject in Active())
			gameObject.SendMessage("FixedUpdate");
		foreach (var gameObject in Active())
			gameObject.GetComponent<Rigidbody>()?.Step();
		foreach (var gameObject in Active())
			gameObject.SendMessage("Update");
	}

	internal static List<GameObject> Active() => scene.FindAll(gameObject => gameObject.activeSelf);
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
	public static void print(object message) => Debug.Log(message);
	/// <summary>
	/// Removes at once, unlike Unity, which destroys the object only after the current Update loop.
	/// </summary>
	public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
	public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
}

public class Transform : Component {
	public Vector3 position, eulerAngles;
	/// <summary>
	/// Adds without wrapping, unlike Unity, which keeps eulerAngles between 0 and 360.
	/// </summary>
	public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public class Collider : Component {
	public bool isTrigger;
}

public class Collision { }

public struct RaycastHit {
	public Transform transform;
}

public class Rigidbody : Component {
	public Vector3 velocity;
	Vector3 force;

	public void AddForce(Vector3 force) => this.force += force;

	internal void Step()
	{
		velocity += (new Vector3(0, -9.81f, 0) + force) * Time.deltaTime;
		force = Vector3.zero;
		var before = Physics.Holding(transform.position);
		transform.position = Move(Move(transform.position, new(velocity.x, 0, 0)), new(0, velocity.y, 0));
		foreach (var collider in Physics.Holding(transform.position).Except(before))
			gameObject.SendMessage("OnTriggerEnter", collider);
	}

	Vector3 Move(Vector3 position, Vector3 axisVelocity)
	{
		var moved = position + axisVelocity * Time.deltaTime;
		if (!Physics.Holding(moved).Any(collider => !collider.isTrigger))
			return moved;
		velocity += axisVelocity * -1;
		gameObject.SendMessage("OnCollisionEnter", new Collision());
		return position;
	}
}

public static class Physics {
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
	{
		var skipped = Holding(origin);
		hit = default;
		for (var distance = 0.05f; distance <= 50 && hit.transform == null; distance += 0.05f)
			hit.transform = Holding(origin + direction * distance).Except(skipped).FirstOrDefault()?.transform;
		return hit.transform != null;
	}

	internal static List<Collider> Holding(Vector3 point)
	{
		return GameObject.Active().Select(gameObject => gameObject.GetComponent<Collider>())
			.Where(collider => collider != null && Math.Abs(point.x - collider.transform.position.x) < 0.5f && Math.Abs(point.y - collider.transform.position.y) < 0.5f).ToList();
	}
}
