using System;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// What the client itself knows of one slot game: the name the server lists it under, the
	/// scene that holds the game, and its lobby tile.
	/// </summary>
	[Serializable]
	public class ClientSlotInfo
	{
		public string name;
		public string sceneName;
		public Sprite standardTile;
	}
}
