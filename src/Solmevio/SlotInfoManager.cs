using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// Joins the server's games list with the client info list (the ClientInfoList resource).
	/// Only games that both know are playable. The joined list is kept from the last GetGames.
	/// </summary>
	public static class SlotInfoManager
	{
		private static ClientInfoList clientInfoList;
		private static List<SlotInfo> slotInfos;

		private static List<ClientSlotInfo> ClientInfos
		{
			get
			{
				if (clientInfoList == null)
				{
					clientInfoList = Resources.Load<ClientInfoList>("ClientInfoList");
				}
				if (clientInfoList == null || clientInfoList.slots == null)
				{
					return new List<ClientSlotInfo>();
				}
				return clientInfoList.slots;
			}
		}

		public static IEnumerable<string> ClientNames
		{
			get { return ClientInfos.Select(info => info.name); }
		}

		public static ClientSlotInfo FindClientInfo(string name)
		{
			return ClientInfos.FirstOrDefault(info => string.Equals(info.name, name, StringComparison.OrdinalIgnoreCase));
		}

		public static bool IsInfoAvailable()
		{
			return slotInfos != null;
		}

		/// <summary>
		/// Games are returned in the server's order.
		/// </summary>
		public static void GetGames(Action<List<SlotInfo>> onSuccess, Action<BaseError> onError)
		{
			ApiHandler.GetGames(response =>
			{
				var games = new List<SlotInfo>();
				foreach (MobileSlotInfo game in response.games)
				{
					ClientSlotInfo client = FindClientInfo(game.shortName);
					if (client != null)
					{
						games.Add(new SlotInfo(client, game));
					}
				}
				slotInfos = games;
				onSuccess(games);
			}, onError);
		}

		/// <summary>
		/// The known games among the names, in the order of the names. Before the first games list
		/// arrives it is empty.
		/// </summary>
		public static List<SlotInfo> GetSlotInfoList(List<string> gameNames)
		{
			var result = new List<SlotInfo>();
			if (slotInfos == null || gameNames == null)
			{
				return result;
			}
			foreach (string name in gameNames)
			{
				SlotInfo info = slotInfos.FirstOrDefault(s => string.Equals(s.AdminName, name, StringComparison.OrdinalIgnoreCase));
				if (info != null)
				{
					result.Add(info);
				}
			}
			return result;
		}
	}
}
