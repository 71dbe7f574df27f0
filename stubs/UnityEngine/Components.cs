// Stand-in for the Unity engine (4.x): physics, audio, rendering, particles, camera and the asset types.
// Nothing is drawn or heard: these components hold the values set on them; rigidbodies move and colliders overlap.
using System;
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
			Vector3 lo = new Vector3(Math.Min(min.x, o.min.x), Math.Min(min.y, o.min.y), Math.Min(min.z, o.min.z));
			Vector3 hi = new Vector3(Math.Max(max.x, o.max.x), Math.Max(max.y, o.max.y), Math.Max(max.z, o.max.z));
			center = (lo + hi) * 0.5f;
			size = hi - lo;
		}
	}

	// A unit mass: a force changes the velocity over the frame's time.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public void AddForce(float x, float y, float z) { velocity += new Vector3(x, y, z) * Time.deltaTime; }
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
	}

	public struct RaycastHit
	{
		public Collider collider;
		internal float distance;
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
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					miss = near > far;
				}
				if (miss || (hit && near >= hitInfo.distance)) continue;
				hit = true;
				hitInfo.collider = c;
				hitInfo.distance = near;
			}
			return hit;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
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
		public bool loop;
		// What was played, in order: nothing is heard here.
		public List<AudioClip> played = new List<AudioClip>();
		public void Play() { PlayOneShot(clip); }
		public void PlayOneShot(AudioClip clip) { if (clip != null) played.Add(clip); }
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
	}

	public class ParticleEmitter : Component
	{
		public float minSize = 1f, maxSize = 1f;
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
		const double fieldOfView = 60 * Math.PI / 180;
		public float nearClipPlane = 0.3f;
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.camera;
			}
		}

		// Perspective: viewport (0..1, 0..1) at distance z in front of the camera.
		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			float h = (float)(2 * p.z * Math.Tan(fieldOfView / 2));
			Vector3 local = new Vector3((p.x - 0.5f) * h * Screen.width / Screen.height, (p.y - 0.5f) * h, p.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Texture : Object { }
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
		public static void Vibrate() { }
	}

	public static class SystemInfo
	{
		public static bool supportsVibration { get { return true; } }
	}
}
