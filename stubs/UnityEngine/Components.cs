// Stand-in for the Unity engine (UnityEngine): the built-in components and assets the game uses. They hold
// their state; animations and sounds run for their clip's length (a clip with no data ends at once);
// physics is plain: a Rigidbody integrates forces, velocity and gravity, with no collision detection.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public class AnimationState : TrackedReference
	{
		internal float m_time;

		public AnimationClip clip { get; internal set; }
		public string name { get; internal set; }
		public float speed { get; set; } = 1f;
	}

	public enum QueueMode { CompleteOthers, PlayNow }

	public class Animation : Behaviour, ITick
	{
		AnimationClip m_clip;
		List<AnimationState> m_states = new List<AnimationState>();
		AnimationState m_playing;
		readonly Queue<string> m_queue = new Queue<string>();

		public AnimationClip clip { get { return m_clip; } set { m_clip = value; } }

		public AnimationState this[string name] { get { return m_states.Find(s => s.name == name); } }

		public bool isPlaying { get { return m_playing != null; } }
		public bool IsPlaying(string name) { return m_playing != null && m_playing.name == name; }

		public void AddClip(AnimationClip clip, string name)
		{
			RemoveClip(name);
			m_states.Add(new AnimationState { clip = clip, name = name });
		}

		public void RemoveClip(string name) { m_states.RemoveAll(s => s.name == name); }

		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s == null ? null : s.clip;
		}

		public bool Play() { return m_clip != null && Play(m_clip.name); }

		public bool Play(string name)
		{
			AnimationState s = this[name];
			m_queue.Clear();
			if (s == null) { m_playing = null; return false; }
			s.m_time = 0f;
			m_playing = s.clip != null && s.clip.length > 0f ? s : null;
			return true;
		}

		/// <summary>
		/// The fade length is ignored and the named clip starts at once, unlike Unity, which blends
		/// it in over fadeLength seconds while the other clips fade out.
		/// </summary>
		public void CrossFade(string name, float fadeLength) { Play(name); }

		public void PlayQueued(string name) { PlayQueued(name, QueueMode.CompleteOthers); }

		public void PlayQueued(string name, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || m_playing == null) Play(name);
			else m_queue.Enqueue(name);
		}

		public void Rewind() { if (m_playing != null) m_playing.m_time = 0f; }

		public void Stop()
		{
			m_playing = null;
			m_queue.Clear();
		}

		public void Stop(string name) { if (IsPlaying(name)) Stop(); }

		void ITick.Tick(float dt)
		{
			if (m_playing == null || !enabled) return;
			m_playing.m_time += dt * m_playing.speed;
			if (m_playing.m_time < m_playing.clip.length) return;
			m_playing = null;
			while (m_playing == null && m_queue.Count > 0) Play(m_queue.Dequeue());
		}
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour, ITick
	{
		float m_time;
		bool m_playing;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get { return m_playing; } }

		public void Play()
		{
			m_time = 0f;
			m_playing = clip != null && (loop || clip.length > 0f);
		}

		public void Pause() { m_playing = false; }
		public void Stop() { m_playing = false; m_time = 0f; }

		void ITick.Tick(float dt)
		{
			if (!m_playing || loop) return;
			m_time += dt;
			if (m_time >= clip.length) m_playing = false;
		}
	}

	public class ParticleSystem : Component
	{
		/// <summary>
		/// playOnAwake is only stored: nothing plays the system when its object wakes, so isPlaying
		/// stays false until Play is called, unlike Unity, which starts such a system by itself.
		/// </summary>
		public bool playOnAwake { get; set; } = true;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>
		/// Does nothing, since the stub simulates no particles; Unity removes every particle the
		/// system has emitted.
		/// </summary>
		public void Clear() { }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public bool isOrthoGraphic { get; set; }
		public float orthographicSize { get; set; } = 1f;

		public static Camera main
		{
			get
			{
				foreach (Object o in Engine.FindObjects(typeof(Camera), false))
				{
					Camera c = (Camera)o;
					if (c.enabled && c.CompareTag("MainCamera")) return c;
				}
				return null;
			}
		}

		float HalfHeight(float depth)
		{
			return isOrthoGraphic ? orthographicSize : depth * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		}

		// Screen x, y in pixels and z as the distance in front of the camera, to a world point.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = HalfHeight(p.z), w = h * Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x / Screen.width * 2f - 1f) * w, (p.y / Screen.height * 2f - 1f) * h, p.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			float h = HalfHeight(local.z), w = h * Screen.width / Screen.height;
			if (Mathf.Abs(h) < 1e-6f) return new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, local.z);
			return new Vector3((local.x / w + 1f) * 0.5f * Screen.width, (local.y / h + 1f) * 0.5f * Screen.height, local.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			if (isOrthoGraphic)
				return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), transform.forward);
			Vector3 far = ScreenToWorldPoint(new Vector3(p.x, p.y, 1f));
			return new Ray(transform.position, far - transform.position);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public Vector3 ClosestPointOnBounds(Vector3 p) { return bounds.ClosestPoint(p); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		public override Bounds bounds
		{
			get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); }
		}
	}

	public class Collision
	{
		public Collision(Collider collider, Vector3 relativeVelocity)
		{
			this.collider = collider;
			this.relativeVelocity = relativeVelocity;
		}

		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
		public Vector3 relativeVelocity { get; private set; }
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		Vector3 m_force;

		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public RigidbodyConstraints constraints { get; set; }

		public void AddForce(Vector3 force) { m_force += force; }

		internal void Step(float dt)
		{
			if (isKinematic) { m_force = Vector3.zero; return; }
			Vector3 v = velocity + m_force / mass * dt;
			if (useGravity) v += Physics.gravity * dt;
			m_force = Vector3.zero;
			if ((constraints & RigidbodyConstraints.FreezePosition) == RigidbodyConstraints.FreezePosition) v = Vector3.zero;
			velocity = v;
			transform.position += v * dt;
			Vector3 w = angularVelocity;
			if (w.sqrMagnitude > 0f && (constraints & RigidbodyConstraints.FreezeRotation) == 0)
				transform.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w) * transform.rotation;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }
		public Vector3 point { get; set; }
		public float distance { get; set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		// Hits are the enabled colliders whose bounds the ray crosses, nearest first.
		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Object o in Engine.FindObjects(typeof(Collider), false))
			{
				Collider c = (Collider)o;
				float d;
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (c.bounds.IntersectRay(ray, out d) && d <= distance)
					hits.Add(new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) });
			}
			// Hits are sorted by distance here; Unity leaves the order of RaycastAll's results
			// undefined, so code there has to sort them itself.
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction) { return RaycastAll(new Ray(origin, direction), float.MaxValue, -1); }
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance) { return RaycastAll(new Ray(origin, direction), distance, -1); }

		public static bool Raycast(Ray ray, float distance, int layerMask) { return RaycastAll(ray, distance, layerMask).Length > 0; }

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			RaycastHit[] hits = RaycastAll(ray, distance, layerMask);
			hit = hits.Length > 0 ? hits[0] : default(RaycastHit);
			return hits.Length > 0;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			return Raycast(new Ray(origin, direction), out hit, distance, -1);
		}
	}

	public class Renderer : Component
	{
		Material m_material;

		public bool enabled { get; set; } = true;

		public Material material
		{
			get { return m_material ?? (m_material = new Material(new Shader { name = "Diffuse" })); }
			set { m_material = value; }
		}
	}

	public class TrailRenderer : Renderer
	{
		public float time { get; set; }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader with that name, unlike Unity, which returns null when no
		/// shader of that name is found.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>();

		public Material(Shader shader) { this.shader = shader; }

		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public int renderQueue { get; set; } = 2000;
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public void SetTexture(string name, Texture texture) { m_textures[name] = texture; }
		public Texture GetTexture(string name) { Texture t; return m_textures.TryGetValue(name, out t) ? t : null; }
		public void SetTextureOffset(string name, Vector2 offset) { m_offsets[name] = offset; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class Font : Object
	{
		/// <summary>
		/// Does nothing here; Unity adds the requested characters to the font's texture.
		/// </summary>
		public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
	}

	public class TextAsset : Object
	{
		public TextAsset(byte[] bytes) { this.bytes = bytes; }

		public byte[] bytes { get; private set; }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
	}

	// An asset bundle downloaded over WWW: Load gives a blank placeholder of the named asset.
	public class AssetBundle : Object
	{
		public Object Load(string name) { return Engine.CreatePlaceholder(name, true); }
	}
}
