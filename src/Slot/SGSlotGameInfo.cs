/*
 * Serializable Unity asset that describes one slot game by its name, numeric ID, asset bundle
 * names and a resources path for its prefab. These values are exposed through read-write
 * properties, and the asset sorts by name.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot
{
	[System.Serializable]
	public class SGSlotGameInfo : ScriptableObject, System.IComparable {
		[SerializeField] private string m_name;
		[SerializeField] private int m_id;
		[SerializeField] private string[] m_assetBundles; // AssetBundle names
		/// <summary>
		/// This field is serialized but hidden in the Inspector, so it is only reached through
		/// SlotPrefabResourcesPath.
		/// </summary>
		[SerializeField,HideInInspector] private string m_slotPrefabResourcesPath;
		
		// Constructor required by ScriptableObject. Cannot pass any arguments to construct.
		public SGSlotGameInfo() : base(){
			
		}

		public string Name {
			get {
				return m_name;
			}
			set {
				m_name = value;
			}
		}

		public int ID {
			get {
				return m_id;
			}
			set {
				m_id = value;
			}
		}

		public string[] AssetBundles {
			get {
				return m_assetBundles;
			}
			set {
				m_assetBundles = value;
			}
		}

		public string SlotPrefabResourcesPath {
			get {
				return m_slotPrefabResourcesPath;
			}
			set {
				m_slotPrefabResourcesPath = value;
			}
		}

		// Default sorting function is by game name
		public int CompareTo(System.Object other) {
			// Any object that is not an SGSlotGameInfo compares as int.MaxValue, so this instance
			// sorts after it.
			if(other is SGSlotGameInfo) {
				return this.Name.CompareTo((other as SGSlotGameInfo).Name);
			} else {
				return int.MaxValue;
			}
		}
	}
}
