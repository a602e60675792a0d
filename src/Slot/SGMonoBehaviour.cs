using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Base of the project's own scripts that the engine runs as components (SGSlotVendingMachine
	/// among them): a MonoBehaviour, with the life cycle the engine gives every script.
	/// </summary>
	public class SGMonoBehaviour : MonoBehaviour
	{
	}
}
