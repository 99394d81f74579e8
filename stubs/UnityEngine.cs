// Stand-in for the Unity engine, which cannot be had here: only the members that the game's scripts
// call, and what the host (example/, tests/) needs to play the engine's part and read back what the
// scripts left behind. It renders, plays and loads nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public Transform transform;
		private List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component component in components) {
				if(component is T found) {
					return found;
				}
			}
			return null;
		}

		// Calls the named method, public or private, on each MonoBehaviour of this object.
		public void SendMessage(string methodName) {
			foreach(Component component in components.ToArray()) {
				if(component is MonoBehaviour) {
					MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if(method != null) {
						method.Invoke(component, null);
					}
				}
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		// Runs every step of the routine at once, without waiting.
		public void StartCoroutine(IEnumerator routine) {
			while(routine.MoveNext()) {
			}
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class LineRenderer : Component {
		public Color startColor, endColor;
		public Vector3[] positions = new Vector3[0];

		public void SetColors(Color start, Color end) {
			startColor = start;
			endColor = end;
		}

		public void SetVertexCount(int count) {
			Array.Resize(ref positions, count);
		}

		public void SetPosition(int index, Vector3 position) {
			positions[index] = position;
		}
	}

	public class BoxCollider : Component {
		public bool enabled = true;
	}

	public class AudioClip {
		public float length;
	}

	public class AudioSource : Behaviour {
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip, float volumeScale) {
			played.Add(clip);
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds(float seconds) {
		}
	}

	// A perspective camera at its transform's position looking along +z: vertical field of view
	// 60 degrees, 1280 x 720 pixels.
	public class Camera : Behaviour {
		public static Camera main;

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float halfHeight = position.z * (float)Math.Tan(Math.PI / 6);
			Vector3 eye = transform.localPosition;
			return new Vector3(eye.x + (position.x - 640) / 360 * halfHeight, eye.y + (position.y - 360) / 360 * halfHeight, eye.z + position.z);
		}
	}

	// The device's part: the host sets these before each frame.
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static bool mousePresent;
		public static Vector3 mousePosition;
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}

	public static class Application {
		public static bool isWebPlayer;
	}

	public static class Time {
		public static float deltaTime;
	}

	public class RangeAttribute : Attribute {
		public RangeAttribute(float min, float max) {
		}
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) {
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		private static Scene active;

		public static void LoadScene(string sceneName) {
			active.name = sceneName;
		}

		public static Scene GetActiveScene() {
			return active;
		}
	}
}
