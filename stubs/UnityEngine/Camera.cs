// Stand-in for the Unity engine: a camera (maps screen pixels and world points; renders nothing).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2,
		SolidColor = 2,
		Depth = 3,
		Nothing = 4
	}

	public sealed class Camera : Behaviour
	{
		float m_aspect = -1f;

		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public int eventMask { get; set; } = -1;
		public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public RenderTexture targetTexture { get; set; }
		public bool useOcclusionCulling { get; set; } = true;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		// Width over height of what it renders, unless set.
		public float aspect
		{
			get { return m_aspect > 0f ? m_aspect : (pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f); }
			set { m_aspect = value; }
		}

		public void ResetAspect() { m_aspect = -1f; }

		int TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		int TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

		public int pixelWidth { get { return (int)(TargetWidth * rect.width); } }
		public int pixelHeight { get { return (int)(TargetHeight * rect.height); } }
		public Rect pixelRect { get { return new Rect(TargetWidth * rect.x, TargetHeight * rect.y, pixelWidth, pixelHeight); } set { } }

		// The first enabled camera tagged MainCamera (or named "Main Camera").
		public static Camera main
		{
			get
			{
				Camera named = null;
				foreach (Camera c in Engine.cameras)
				{
					if (!c.LiveAndEnabled) continue;
					if (c.m_gameObject.tag == "MainCamera") return c;
					if (named == null && c.m_gameObject.name == "Main Camera") named = c;
				}
				return named;
			}
		}

		bool LiveAndEnabled
		{
			get { return !m_destroyed && enabled && m_gameObject != null && !m_gameObject.m_destroyed && !m_gameObject.m_isPrefab && m_gameObject.activeInHierarchy; }
		}

		public static Camera mainCamera { get { return main; } }

		public static Camera[] allCameras
		{
			get
			{
				List<Camera> list = new List<Camera>();
				foreach (Camera c in Engine.cameras)
				{
					if (c.LiveAndEnabled) list.Add(c);
				}
				return list.ToArray();
			}
		}

		public static Camera current { get { return main; } }

		// Half the view's height at a distance in front of the camera.
		float HalfHeight(float distance)
		{
			if (orthographic) return orthographicSize;
			return distance * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		}

		// x = cam.x + (sx / pixelWidth - .5) * 2 * size * aspect; y likewise with the height; z = cam.z + sz.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 cam = transform.position;
			float h = HalfHeight(position.z);
			Vector3 local = new Vector3(
				(position.x / pixelWidth - 0.5f) * 2f * h * aspect,
				(position.y / pixelHeight - 0.5f) * 2f * h,
				position.z);
			return cam + transform.rotation * local;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = HalfHeight(local.z);
			if (h == 0f) h = 1E-06f;
			return new Vector3(
				(local.x / (2f * h * aspect) + 0.5f) * pixelWidth,
				(local.y / (2f * h) + 0.5f) * pixelHeight,
				local.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			return ScreenToWorldPoint(new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z));
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 s = WorldToScreenPoint(position);
			return new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z); }
		public Vector3 ViewportToScreenPoint(Vector3 position) { return new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z); }

		// From the near plane straight ahead (orthographic) or out from the eye.
		public Ray ScreenPointToRay(Vector3 position)
		{
			if (orthographic)
			{
				Vector3 start = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
				return new Ray(start, transform.rotation * Vector3.forward);
			}
			Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
			return new Ray(transform.position, far - transform.position);
		}

		public Ray ViewportPointToRay(Vector3 position)
		{
			return ScreenPointToRay(new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z));
		}

		internal bool CanSee(Bounds b)
		{
			Vector3 lo = WorldToScreenPoint(b.min);
			Vector3 hi = WorldToScreenPoint(b.max);
			float minX = Math.Min(lo.x, hi.x), maxX = Math.Max(lo.x, hi.x);
			float minY = Math.Min(lo.y, hi.y), maxY = Math.Max(lo.y, hi.y);
			float zNear = Math.Min(lo.z, hi.z), zFar = Math.Max(lo.z, hi.z);
			return maxX >= 0f && minX <= pixelWidth && maxY >= 0f && minY <= pixelHeight && zFar >= nearClipPlane && zNear <= farClipPlane;
		}

		// Nothing is drawn.
		public void Render() { }
		public void RenderWithShader(Shader shader, string replacementTag) { }
		public void SetReplacementShader(Shader shader, string replacementTag) { }
		public void ResetReplacementShader() { }
		public void CopyFrom(Camera other)
		{
			orthographic = other.orthographic;
			orthographicSize = other.orthographicSize;
			fieldOfView = other.fieldOfView;
			nearClipPlane = other.nearClipPlane;
			farClipPlane = other.farClipPlane;
			cullingMask = other.cullingMask;
			backgroundColor = other.backgroundColor;
			clearFlags = other.clearFlags;
			rect = other.rect;
			depth = other.depth;
			transform.position = other.transform.position;
			transform.rotation = other.transform.rotation;
		}
	}
}
