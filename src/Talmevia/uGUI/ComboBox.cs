using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Talmevia.uGUI
{
	/// <summary>
	/// A drop-down list of ComboBoxItems. The main button shows the selected item's caption and
	/// opens or closes the list; the list holds one button per item, and clicking an enabled one
	/// selects it, closes the list and runs the item's OnSelect. The first item added is selected
	/// until another is chosen. The buttons are built under this object when items are added.
	/// </summary>
	public class ComboBox : MonoBehaviour
	{
		[SerializeField]
		private int _selectedIndex = -1;

		private readonly List<ComboBoxItem> _items = new List<ComboBoxItem>();
		private readonly List<Button> _itemButtons = new List<Button>();
		private readonly List<Text> _itemTexts = new List<Text>();

		private Button _comboButton;
		private Text _comboText;
		private Image _comboImage;
		private GameObject _itemsPanel;
		private bool _isOpen;

		public ComboBoxItem[] Items
		{
			get { return _items.ToArray(); }
		}

		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				if (value < 0 || value >= _items.Count)
					return;
				// A disabled item can't be chosen; the selection stays as it was.
				if (_items[value].IsDisabled)
					return;

				_selectedIndex = value;
				RefreshSelected();

				if (_items[value].OnSelect != null)
					_items[value].OnSelect();
			}
		}

		/// <summary>
		/// Adds items: ComboBoxItems as they are, strings as captions and Sprites as images.
		/// </summary>
		public void AddItems(params object[] list)
		{
			BuildComboButton();

			foreach (object entry in list)
			{
				ComboBoxItem item = entry as ComboBoxItem;
				if (item == null && entry is string)
					item = new ComboBoxItem((string)entry);
				if (item == null && entry is Sprite)
					item = new ComboBoxItem((Sprite)entry);
				if (item == null)
					throw new ArgumentException("ComboBox can't list an item of type " + (entry == null ? "null" : entry.GetType().Name));

				int index = _items.Count;
				_items.Add(item);
				_itemButtons.Add(BuildItemButton(item, index));
				item.OnUpdate += () => RefreshItem(index);
			}

			if (_selectedIndex < 0 && _items.Count > 0)
			{
				// The first item stands selected without running its OnSelect.
				_selectedIndex = 0;
			}
			RefreshSelected();
		}

		public void ToggleComboBox()
		{
			_isOpen = !_isOpen;
			if (_itemsPanel != null)
				_itemsPanel.SetActive(_isOpen);
		}

		private void OnItemClicked(int index)
		{
			if (_items[index].IsDisabled)
				return;
			SelectedIndex = index;
			if (_isOpen)
				ToggleComboBox();
		}

		private void BuildComboButton()
		{
			if (_comboButton != null)
				return;

			GameObject comboObject = new GameObject("ComboButton");
			comboObject.transform.SetParent(transform, false);
			_comboImage = comboObject.AddComponent<Image>();
			_comboButton = comboObject.AddComponent<Button>();
			_comboButton.onClick.AddListener(ToggleComboBox);

			GameObject textObject = new GameObject("Text");
			textObject.transform.SetParent(comboObject.transform, false);
			_comboText = textObject.AddComponent<Text>();

			_itemsPanel = new GameObject("Items");
			_itemsPanel.transform.SetParent(transform, false);
			_itemsPanel.SetActive(false);
			_isOpen = false;
		}

		private Button BuildItemButton(ComboBoxItem item, int index)
		{
			GameObject itemObject = new GameObject("Item " + index);
			itemObject.transform.SetParent(_itemsPanel.transform, false);
			Image image = itemObject.AddComponent<Image>();
			image.sprite = item.Image;
			Button button = itemObject.AddComponent<Button>();
			button.interactable = !item.IsDisabled;
			button.onClick.AddListener(() => OnItemClicked(index));

			GameObject textObject = new GameObject("Text");
			textObject.transform.SetParent(itemObject.transform, false);
			Text text = textObject.AddComponent<Text>();
			text.text = item.Caption;
			_itemTexts.Add(text);
			return button;
		}

		private void RefreshItem(int index)
		{
			if (index >= _itemButtons.Count)
				return;
			ComboBoxItem item = _items[index];
			Button button = _itemButtons[index];
			button.interactable = !item.IsDisabled;
			button.GetComponent<Image>().sprite = item.Image;
			_itemTexts[index].text = item.Caption;
			if (index == _selectedIndex)
				RefreshSelected();
		}

		private void RefreshSelected()
		{
			if (_comboText == null)
				return;
			bool hasSelection = _selectedIndex >= 0 && _selectedIndex < _items.Count;
			_comboText.text = hasSelection ? _items[_selectedIndex].Caption : string.Empty;
			_comboImage.sprite = hasSelection ? _items[_selectedIndex].Image : null;
		}
	}
}
