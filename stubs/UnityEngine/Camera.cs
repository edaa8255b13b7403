// Stand-in for the Unity engine: a camera (maps screen pixels and world points; renders nothing).
using System;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		float m_aspect = -1f;

		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public int cullingMask { get; set; } = -1;
		public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
		public RenderTexture targetTexture { get; set; }
		public bool useOcclusionCulling { get; set; } = true;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		// Width over height of what it renders, unless set.
		public float aspect
		{
			get { return m_aspect > 0f ? m_aspect : (pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f); }
			set { m_aspect = value; }
		}

		int TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		int TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

		public int pixelWidth { get { return (int)(TargetWidth * rect.width); } }
		public int pixelHeight { get { return (int)(TargetHeight * rect.height); } }

		// The first enabled camera named "Main Camera".
		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.cameras)
				{
					if (c.LiveAndEnabled && c.m_gameObject.name == "Main Camera") return c;
				}
				return null;
			}
		}

		bool LiveAndEnabled
		{
			get { return !m_destroyed && enabled && m_gameObject != null && !m_gameObject.m_destroyed && !m_gameObject.m_isPrefab; }
		}

		public static Camera mainCamera { get { return main; } }

		// Half the view's height at a distance in front of the camera (60 degrees high when not orthographic).
		float HalfHeight(float distance)
		{
			if (orthographic) return orthographicSize;
			return distance * (float)Math.Tan(60f * 0.5f * Mathf.Deg2Rad);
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

		// Nothing is drawn.
		public void Render() { }
		public void RenderWithShader(Shader shader, string replacementTag) { }
	}
}
