// Stand-in for the Unity 4 engine, not Unity: camera, physics, animation, sound, rendering and navigation,
// done plainly, with only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float fieldOfView = 60;

		public static Camera main => Engine.Components<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");

		public Ray ViewportPointToRay(Vector3 position) {
			float height = (float) Math.Tan(fieldOfView * Math.PI / 360), width = height * Screen.width / Screen.height;
			return new Ray { origin = transform.position, direction = transform.rotation * new Vector3((2 * position.x - 1) * width, (2 * position.y - 1) * height, 1).normalized };
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
		public Vector3 point;
		public Collider collider;
	}

	/// <summary>Every collider is a box of the given size around its object's position.</summary>
	public class Collider : Component {
		public bool enabled = true;
		public Vector3 size = Vector3.one;
	}

	public class BoxCollider : Collider {}
	public class CapsuleCollider : Collider {}
	public class CharacterController : Collider {}

	public static class Physics {
		/// <summary>The nearest enabled collider ahead, skipping layer 2 (Ignore Raycast) and any the ray starts inside.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = default;
			float nearest = float.MaxValue;
			foreach (var collider in Engine.Components<Collider>().Where(c => c.enabled && c.gameObject.layer != 2)) {
				float enter = float.MinValue, exit = float.MaxValue;
				for (int axis = 0; axis < 3; axis++) {
					float low = collider.transform.position[axis] - collider.size[axis] / 2, high = low + collider.size[axis];
					float origin = ray.origin[axis], direction = ray.direction[axis];
					if (direction == 0) {
						if (origin < low || origin > high) exit = float.MinValue;
						continue;
					}
					float first = (low - origin) / direction, second = (high - origin) / direction;
					enter = Math.Max(enter, Math.Min(first, second));
					exit = Math.Min(exit, Math.Max(first, second));
				}
				if (enter > 0 && enter <= exit && enter < nearest) {
					nearest = enter;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * enter, collider = collider };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
		public bool isKinematic;
		/// <summary>
		/// Only logs the force here and never moves the body, unlike Unity, whose physics applies
		/// the force to the rigidbody's motion.
		/// </summary>
		public void AddForce(Vector3 force) => Engine.Log("force " + force + " on " + gameObject.name);
	}

	public enum WrapMode { Default, Loop }

	public class AnimationClip : Object {
		public float length;
		public WrapMode wrapMode;
	}

	public class AnimationState {
		public int layer;
		public float speed = 1;
		internal AnimationClip clip;
	}

	/// <summary>Plays the clips that the host added; a clip it never added plays nothing.</summary>
	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;
		float playedAt;

		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : null;

		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { clip = clip };

		public bool isPlaying => playing != null && (playing.clip.wrapMode == WrapMode.Loop || Time.time < playedAt + playing.clip.length / playing.speed);

		/// <summary>A clip that is already playing goes on without rewinding, as in Unity.</summary>
		public bool Play(string animation) {
			var state = this[animation];
			if (state == null) return false;
			if (state == playing && isPlaying) return true;
			playing = state;
			playedAt = Time.time;
			Engine.Log("clip " + animation + " on " + gameObject.name);
			return true;
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1, minDistance = 1;

		public void Play() => Sound(clip);
		/// <summary>
		/// The volumeScale argument is ignored in this stub and the clip is only logged, whereas
		/// Unity plays the clip at the source's volume scaled by it.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) => Sound(clip);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Sound(clip);

		static void Sound(AudioClip clip) => Engine.Log("sound " + clip?.name + (AudioListener.volume == 0 ? " (muted)" : ""));
	}

	public class Material : Object {
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		public Vector4 GetVector(string propertyName) => vectors.TryGetValue(propertyName, out var vector) ? vector : default;
		public void SetVector(string propertyName, Vector4 vector) => vectors[propertyName] = vector;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	/// <summary>Moves its object straight toward the destination, at its speed, until within stoppingDistance.</summary>
	public class NavMeshAgent : Behaviour {
		public float speed = 3.5f, stoppingDistance;
		Vector3? destination;

		public bool SetDestination(Vector3 target) {
			destination = target;
			return true;
		}

		internal void Step() {
			if (enabled && destination is Vector3 target && Vector3.Distance(transform.position, target) > stoppingDistance)
				transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		}
	}
}
