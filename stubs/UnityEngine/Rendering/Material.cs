// Stand-in for the Unity engine (not the engine's code): shaders and materials. A shader is known
// by its name only; a material holds its shader and main texture.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

		private readonly string m_shaderName;

		private Shader(string shaderName)
		{
			m_shaderName = shaderName;
		}

		// The same name always gives the same shader.
		public static Shader Find(string name)
		{
			lock (s_shaders)
			{
				Shader shader;
				if (!s_shaders.TryGetValue(name, out shader))
				{
					shader = new Shader(name);
					s_shaders.Add(name, shader);
				}
				return shader;
			}
		}
	}

	public class Material : Object
	{
		private Shader m_shader;
		private Texture m_mainTexture;

		public Material(Shader shader)
		{
			m_shader = shader;
		}

		public Shader shader { get { return m_shader; } set { m_shader = value; } }
		public Texture mainTexture { get { return m_mainTexture; } set { m_mainTexture = value; } }
	}
}
