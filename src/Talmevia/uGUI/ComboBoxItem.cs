/*
 * Data for one combo box entry: a caption, a sprite and a disabled flag, which Unity serializes,
 * plus an OnSelect callback. Setting any of the three through its property raises OnUpdate so a
 * listener can refresh.
 */
using System;
using UnityEngine;

namespace Talmevia.uGUI 
{
	[Serializable]
	public class ComboBoxItem
	{
		//Item Caption
		[SerializeField]
		private string _caption;
		//Item Image
		[SerializeField]
		private Sprite _image;
		//Item IsDisabled Flag
		[SerializeField]
		private bool _isDisabled;
		//Event, occurs when this item is selected
		public Action OnSelect;
		//Internal event, occurs when the caption, image or disabled flag of this item changes
		internal Action OnUpdate;

		//Constructors
		public ComboBoxItem(string caption)
		{
			// Constructors only assign fields and never raise OnUpdate; any field a constructor
			// leaves unset stays null or false.
			_caption = caption;
		}

		public ComboBoxItem(Sprite image)
		{
			_image = image;
		}

		public ComboBoxItem(string caption, bool disabled)
		{
			_caption = caption;
			_isDisabled = disabled;
		}

		public ComboBoxItem(Sprite image, bool disabled)
		{
			_image = image;
			_isDisabled = disabled;
		}

		public ComboBoxItem(string caption, Sprite image, bool disabled)
		{
			_caption = caption;
			_image = image;
			_isDisabled = disabled;
		}

		public ComboBoxItem(string caption, Sprite image, bool disabled, Action onSelect)
		{
			_caption = caption;
			_image = image;
			_isDisabled = disabled;
			// OnSelect is stored here but never raised anywhere in this class.
			this.OnSelect = onSelect;
		}

		public ComboBoxItem(string caption, Sprite image, Action onSelect)
		{
			_caption = caption;
			_image = image;
			this.OnSelect = onSelect;
		}

		public ComboBoxItem(string caption, Action onSelect)
		{
			_caption = caption;
			this.OnSelect = onSelect;
		}

		public ComboBoxItem(Sprite image, Action onSelect)
		{
			_image = image;
			this.OnSelect = onSelect;
		}

		//Public properties
		public string Caption
		{
			get { return _caption; }
			// OnUpdate is raised after every assignment, even when the value doesn't change; with
			// no listener, nothing happens.
			set
			{
				_caption = value;
				if (OnUpdate != null)
					OnUpdate();
			}
		}

		public Sprite Image
		{
			get { return _image; }
			set
			{
				_image = value;
				if (OnUpdate != null)
					OnUpdate();
			}
		}

		public bool IsDisabled
		{
			get { return _isDisabled; }
			set
			{
				_isDisabled = value;
				if (OnUpdate != null)
					OnUpdate();
			}
		}
	}
}
