// Stand-in for the Unity engine (4.x): physics, audio, rendering, particles, camera and the asset types.
// Nothing is drawn or heard: these components hold the values set on them; rigidbodies move and colliders overlap.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
		public bool Intersects(Bounds o)
		{
			return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
		}
		public bool Contains(Vector3 p) { return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z; }
		public void Encapsulate(Bounds o)
		{
			Vector3 lo = new Vector3(Mathf.Min(min.x, o.min.x), Mathf.Min(min.y, o.min.y), Mathf.Min(min.z, o.min.z));
			Vector3 hi = new Vector3(Mathf.Max(max.x, o.max.x), Mathf.Max(max.y, o.max.y), Mathf.Max(max.z, o.max.z));
			center = (lo + hi) * 0.5f;
			size = hi - lo;
		}
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1f;
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			bool perMass = mode == ForceMode.Force || mode == ForceMode.Impulse;
			bool overTime = mode == ForceMode.Force || mode == ForceMode.Acceleration;
			velocity += force * (perMass ? 1f / mass : 1f) * (overTime ? Time.deltaTime : 1f);
		}
		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		internal Bounds lastBounds;
		internal bool tracked;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds { get { return new Bounds(transform.position + center, size); } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		// Tests the ray against the colliders' boxes; a collider the ray starts inside is not hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			bool hit = false;
			foreach (Collider c in Engine.LiveColliders())
			{
				Bounds b = c.bounds;
				if (b.Contains(ray.origin)) continue;
				float near = 0f, far = distance;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (Mathf.Abs(d[i]) < 1e-7f) { miss = o[i] < lo[i] || o[i] > hi[i]; continue; }
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					near = Mathf.Max(near, Mathf.Min(t1, t2));
					far = Mathf.Min(far, Mathf.Max(t1, t2));
					miss = near > far;
				}
				if (miss || (hit && near >= hitInfo.distance)) continue;
				hit = true;
				hitInfo.collider = c;
				hitInfo.distance = near;
				hitInfo.point = ray.GetPoint(near);
			}
			return hit;
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
		public Vector3 size = Vector3.one;
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, mute, playOnAwake = true;
		public bool isPlaying { get; private set; }
		// What was played, in order: nothing is heard here.
		public List<AudioClip> played = new List<AudioClip>();
		public void Play() { isPlaying = clip != null; if (clip != null) played.Add(clip); }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { if (clip != null) played.Add(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { PlayOneShot(clip); }
		internal override Component CloneFor(GameObject target)
		{
			AudioSource a = (AudioSource)base.CloneFor(target);
			a.played = new List<AudioClip>();
			return a;
		}
	}

	public class ParticleSystem : Component
	{
		public float duration = 1f;
		public float startLifetime = 1f;
		public bool enableEmission = true;
		public bool isPlaying = true;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public float minSize = 1f, maxSize = 1f;
		public bool emit = true;
	}

	public class ParticleAnimator : Component
	{
		public Vector3 force;
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public void AddClip(string name) { states[name] = new AnimationState(); }
		public AnimationState this[string name] { get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; } }
		internal override Component CloneFor(GameObject target)
		{
			Animation a = new Animation();
			a.go = target;
			foreach (string n in states.Keys) a.AddClip(n);
			return a;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.camera;
			}
		}
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// Perspective: viewport (0..1, 0..1) at distance z in front of the camera.
		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			float h = 2f * p.z * Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2) / Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2);
			Vector3 local = new Vector3((p.x - 0.5f) * h * aspect, (p.y - 0.5f) * h, p.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class Material : Object { }
	public class TextAsset : Object
	{
		public string text { get; internal set; }
		public TextAsset() { }
		internal TextAsset(string text) { this.text = text; }
	}

	// A screen-space image; its transform position is in viewport units (0..1).
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Handheld
	{
		public static int vibrations;
		public static void Vibrate() { vibrations++; }
	}

	public static class SystemInfo
	{
		public static bool supportsVibration { get { return true; } }
	}
}
