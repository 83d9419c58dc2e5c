// Stand-in for the Unity engine's scene objects: GameObjects with their components, as the scripts
// call them. The host builds a scene from these and calls the scripts through SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// The components of that type on the objects of the loaded level, in the order they were made.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in GameObject.scene)
			{
				found.AddRange(go.components.FindAll(type.IsInstanceOfType));
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		// The objects of the loaded level; a level load empties it.
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public string name;
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, new object[0]);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, new object[] { value });
		}

		// Calls the method, public or not, on each component that has it.
		void Send(string methodName, object[] args)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return (Rigidbody)GetComponent(typeof(Rigidbody)); }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	/// <summary>
	/// Moves with its parent; rotation and scale are kept but never applied.
	/// </summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 up
		{
			get { return Vector3.up; }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public float mass = 1.0f;
	}

	public class AudioSource : Component
	{
		public float pitch = 1.0f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public struct JointSpring
	{
		public float spring;
		public float damper;
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip;
		public float extremumValue;
		public float asymptoteSlip;
		public float asymptoteValue;
		public float stiffness;
	}

	public struct WheelHit
	{
		public Vector3 point;
	}

	public class WheelCollider : Component
	{
		public float radius = 0.5f;
		public float mass = 1.0f;
		public float suspensionDistance;
		public JointSpring suspensionSpring;
		public WheelFrictionCurve forwardFriction;
		public WheelFrictionCurve sidewaysFriction;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;

		// There is no ground here.
		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			return false;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	/// <summary>
	/// The engine's physics step, as a straight-line rolling model along z with no collisions,
	/// turning or ground. The host calls Simulate after each FixedUpdate.
	/// </summary>
	public class Physics
	{
		public static void Simulate(float step)
		{
			foreach (Rigidbody body in Object.FindObjectsOfType(typeof(Rigidbody)))
			{
				List<WheelCollider> wheels = new List<WheelCollider>();
				foreach (WheelCollider wheel in Object.FindObjectsOfType(typeof(WheelCollider)))
				{
					for (Transform t = wheel.transform.parent; t != null; t = t.parent)
					{
						if (t == body.transform)
						{
							wheels.Add(wheel);
							break;
						}
					}
				}

				// Each wheel pushes with motorTorque / radius; the brakes slow the body down to a
				// stop and never turn it back.
				float v = body.velocity.z;
				float hold = 0.0f;
				foreach (WheelCollider wheel in wheels)
				{
					v += wheel.motorTorque / wheel.radius / body.mass * step;
					hold += wheel.brakeTorque / wheel.radius / body.mass * step;
				}
				v = Math.Abs(v) <= hold ? 0.0f : v - Math.Sign(v) * hold;

				body.velocity = new Vector3(body.velocity.x, body.velocity.y, v);
				body.transform.position = body.transform.position + body.velocity * step;
				foreach (WheelCollider wheel in wheels)
				{
					wheel.rpm = v / (2.0f * Mathf.PI * wheel.radius) * 60.0f;
				}
			}
		}
	}
}
