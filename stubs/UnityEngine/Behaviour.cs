// Stand-in for the Unity engine: a component that can be enabled or disabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.m_awoken && !m_destroyed) Messages.Send(mb, value ? "OnEnable" : "OnDisable", null);
			}
		}

		internal void SetEnabledSilently(bool value) { m_enabled = value; }
	}
}
