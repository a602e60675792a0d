// Stand-in for the Unity engine (not the engine's code): UI controls. Their events hold listeners
// and call them for real; a click is the host invoking Button.onClick.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		private bool m_interactable = true;
		private Graphic m_targetGraphic;

		public bool interactable { get { return m_interactable; } set { m_interactable = value; } }

		// The control's graphic, when it is an Image.
		public Image image { get { return m_targetGraphic as Image; } set { m_targetGraphic = value; } }
	}

	public class Button : Selectable
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent
		{
		}

		private ButtonClickedEvent m_onClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick { get { return m_onClick; } set { m_onClick = value; } }
	}

	public class Toggle : Selectable
	{
		[Serializable]
		public class ToggleEvent : UnityEvent<bool>
		{
		}

		private bool m_isOn = true;
		private ToggleGroup m_group;
		private ToggleEvent m_onValueChanged = new ToggleEvent();

		public ToggleEvent onValueChanged { get { return m_onValueChanged; } set { m_onValueChanged = value; } }

		// A change is told to onValueChanged; a toggle turned on turns the others of its group off.
		public bool isOn
		{
			get { return m_isOn; }
			set
			{
				if (m_isOn == value)
				{
					return;
				}
				m_isOn = value;
				if (value && m_group != null)
				{
					m_group.NotifyToggleOn(this);
				}
				m_onValueChanged.Invoke(value);
			}
		}

		public ToggleGroup group
		{
			get { return m_group; }
			set
			{
				if (m_group != null)
				{
					m_group.UnregisterToggle(this);
				}
				m_group = value;
				if (m_group != null)
				{
					m_group.RegisterToggle(this);
					if (m_isOn)
					{
						m_group.NotifyToggleOn(this);
					}
				}
			}
		}
	}

	// At most one of its toggles is on.
	public class ToggleGroup : UIBehaviour
	{
		private readonly List<Toggle> m_toggles = new List<Toggle>();

		internal void RegisterToggle(Toggle toggle)
		{
			if (!m_toggles.Contains(toggle))
			{
				m_toggles.Add(toggle);
			}
		}

		internal void UnregisterToggle(Toggle toggle)
		{
			m_toggles.Remove(toggle);
		}

		internal void NotifyToggleOn(Toggle toggle)
		{
			foreach (Toggle other in m_toggles.ToArray())
			{
				if (other != toggle)
				{
					other.isOn = false;
				}
			}
		}
	}

	public class InputField : Selectable
	{
		private string m_text = string.Empty;
		private Graphic m_placeholder;

		public string text { get { return m_text; } set { m_text = value ?? string.Empty; } }

		// Shown while the field is empty.
		public Graphic placeholder { get { return m_placeholder; } set { m_placeholder = value; } }
	}
}
