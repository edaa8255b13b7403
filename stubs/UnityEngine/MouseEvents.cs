// Stand-in for the Unity engine: OnMouseEnter/Over/Exit/Down/Drag/Up from what the mouse points at.
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class MouseEvents
	{
		static GameObject hovered;
		static GameObject pressed;

		// The nearest enabled collider of an active object under the mouse, along Camera.main's ray.
		internal static Collider PickCollider(Vector3 screenPosition)
		{
			Camera cam = Camera.main;
			if (cam == null) return null;
			Ray ray = cam.ScreenPointToRay(screenPosition);
			Collider best = null;
			float bestDistance = float.PositiveInfinity;
			foreach (GameObject go in Engine.LiveGameObjects())
			{
				if (go.layer == 2 || ((1 << go.layer) & cam.cullingMask) == 0) continue;
				List<Component> comps = go.m_components;
				for (int i = 0; i < comps.Count; i++)
				{
					Collider c = comps[i] as Collider;
					if (c == null || c.m_destroyed || !c.enabled) continue;
					float enter;
					// Hits are tested against each collider's axis-aligned bounds box, not against
					// its real shape as Unity's physics raycast does, so a sphere or capsule here
					// also catches the mouse at its box corners.
					if (Collider.IntersectBox(c.bounds, ray, out enter) && enter < bestDistance)
					{
						best = c;
						bestDistance = enter;
					}
				}
			}
			return best;
		}

		static void Send(GameObject go, string message)
		{
			if (go == null) return;
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_destroyed || !mb.enabled || !mb.m_awoken) continue;
				if (go.m_destroyed) return;
				if (Messages.Find(mb.GetType(), message, 0) != null) Messages.Send(mb, message, null);
			}
		}

		internal static void Process()
		{
			Collider c = PickCollider(Input.mousePosition);
			GameObject now = c != null ? c.gameObject : null;
			if (hovered != null && hovered.m_destroyed) hovered = null;
			if (pressed != null && pressed.m_destroyed) pressed = null;

			if (!ReferenceEquals(now, hovered))
			{
				GameObject old = hovered;
				hovered = now;
				if (old != null) Send(old, "OnMouseExit");
				if (now != null) Send(now, "OnMouseEnter");
			}
			if (hovered != null) Send(hovered, "OnMouseOver");

			if (Input.GetMouseButtonDown(0))
			{
				pressed = hovered;
				if (pressed != null) Send(pressed, "OnMouseDown");
			}
			else if (Input.GetMouseButton(0))
			{
				if (pressed != null) Send(pressed, "OnMouseDrag");
			}
			if (Input.GetMouseButtonUp(0))
			{
				GameObject released = pressed;
				pressed = null;
				if (released != null && !released.m_destroyed)
				{
					Send(released, "OnMouseUp");
					if (ReferenceEquals(released, hovered)) Send(released, "OnMouseUpAsButton");
				}
			}
		}
	}
}
