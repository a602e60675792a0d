using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
	/// <summary>
	/// The blocking "please wait" panel shown while a game loads or a spin is being submitted.
	/// One panel, made from its prefab on first use and kept; showing it again only changes the
	/// message.
	/// </summary>
	public class Play4FunLoadingModal : MonoBehaviour
	{
		public Text messageText;

		private static Play4FunLoadingModal instance;

		public static bool IsShowing
		{
			get { return instance != null && instance.gameObject.activeSelf; }
		}

		public static string Message
		{
			get { return instance != null && instance.messageText != null ? instance.messageText.text : null; }
		}

		public static void DisplayModal(string message)
		{
			if (instance == null)
			{
				instance = Utils.LoadAndInstantiatePrefab<Play4FunLoadingModal>("Prefabs/Play4FunLoadingModal");
				DontDestroyOnLoad(instance.gameObject);
			}
			if (instance.messageText != null)
			{
				instance.messageText.text = message;
			}
			instance.gameObject.SetActive(true);
		}

		/// <summary>
		/// Dismissing a panel that is not showing does nothing.
		/// </summary>
		public static void DismissModal()
		{
			if (instance != null)
			{
				instance.gameObject.SetActive(false);
			}
		}
	}
}
