// A plain stand-in for the parts of the Unity engine that src/ calls; not the engine.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class QuaternionOperators
	{
		extension(Quaternion)
		{
			public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation);
		}
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public static class Time
	{
		/// <summary>
		/// Stays zero unless code sets it here, unlike Unity, which updates it every frame.
		/// </summary>
		public static float deltaTime;
	}

	public class GameObject
	{
		public List<Component> Components = new();
		public Transform transform = new();

		public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			// The original is ignored and the clone has no components, unlike Unity, which copies
			// them.
			var clone = new GameObject();
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public Vector3 forward => rotation * Vector3.UnitZ;

		public Vector3 InverseTransformPoint(Vector3 point) => Quaternion.Inverse(rotation) * (point - position);
	}

	public class LineRenderer : Component
	{
		public Vector3[] Positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position) => Positions[index] = position;
	}

	public class Collider : Component
	{
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		// The stand-in world holds no colliders, so a ray hits nothing
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			return false;
		}
	}
}

namespace UnityEngine.Networking
{
	public class NetworkBehaviour : MonoBehaviour
	{
		public bool isServer;
		public bool isLocalPlayer;
	}

	public static class NetworkServer
	{
		/// <summary>
		/// Does nothing here, unlike Unity's, which spawns the object on connected clients.
		/// </summary>
		public static void Spawn(GameObject obj)
		{
		}
	}
}
