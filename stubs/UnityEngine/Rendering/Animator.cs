// Stand-in for the Unity engine (not the engine's code): the animation state machine's component.
// No states run here; it keeps the parameters that scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> m_bools = new Dictionary<string, bool>();
		// Triggers stay set until a state transition would use them; none runs here.
		private readonly HashSet<string> m_triggers = new HashSet<string>();

		public void SetBool(string name, bool value)
		{
			m_bools[name] = value;
		}

		public void SetTrigger(string name)
		{
			m_triggers.Add(name);
		}
	}
}
