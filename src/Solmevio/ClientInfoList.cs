using UnityEngine;
using System.Collections.Generic;

namespace Solmevio
{
	/// <summary>
	/// Asset that holds the list of slot entries, created from the SOLMEVIO asset menu.
	/// </summary>
	[CreateAssetMenu(fileName = "ClientInfoList", menuName = "SOLMEVIO/Client Info List")]
	public class ClientInfoList : ScriptableObject
	{
		public List<ClientSlotInfo> slots;
	}
}
