// Stand-in for the Unity engine: a shader, known by name only.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		Shader(string name) { this.name = name; }

		// Any name gives a shader; the same name gives the same one.
		public static Shader Find(string name)
		{
			if (name == null) return null;
			Shader s;
			if (!shaders.TryGetValue(name, out s) || s.m_destroyed)
			{
				s = new Shader(name);
				shaders[name] = s;
			}
			return s;
		}
	}
}
