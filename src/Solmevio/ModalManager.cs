/*
 * Keeps a list of open modals and fires one callback when the list goes from empty to non-empty
 * and another when it becomes empty again. Modals add themselves in Awake and remove themselves in
 * Close.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Solmevio
{
public class ModalManager : LazyPersistentSingleton<ModalManager> {
	#region Fields

	private List<Solmevio.Modal> activeModals = new List<Solmevio.Modal>();

	private CallbackHelper _onFirstModalActive;
	private CallbackHelper _onFirstModalInactive;

	#endregion
    #region Properties

    // Return true if there is a modal in the scene.
    public static bool ModalIsActive {
		get {
			return Instance.activeModals.Count > 0;
		}
	}

	public static CallbackHelper OnFirstModalActive {
		get { return Instance._onFirstModalActive; }
	}

	public static CallbackHelper OnLastModalInactive {
		get { return Instance._onFirstModalInactive; }
	}

	#endregion

	/// <summary>
	/// MODAL CONTROLLER FUNCTIONALITY
	/// Keeps track of what modal is active, and not.
	/// </summary>
	/// <param name="modal">Modal.</param>
	#region Methods
	public static void Register(Solmevio.Modal modal) {
		// The callback fires before the add, so listeners still see ModalIsActive as false.
		if (Instance.activeModals.Count == 0) {
			Instance._onFirstModalActive.Invoke (Instance);
		}
		Instance.activeModals.Add (modal);
	}

	public static void Deregister(Solmevio.Modal modal) {
		Instance.activeModals.Remove (modal);
		// Fires whenever the list is empty after the removal, including when the modal was not in
		// it.
		if (Instance.activeModals.Count == 0) {
			Instance._onFirstModalInactive.Invoke(Instance);
		}
	}

	public static void CloseAllModals() {
		// Iterates a copy because each Close deregisters its modal and would change activeModals
		// during the loop.
		List<Solmevio.Modal> modals = new List<Solmevio.Modal> (Instance.activeModals);
		foreach (Solmevio.Modal modal in modals) {
			modal.Close ();
		}
	}
	#endregion

    protected override void Awake()
    {
        base.Awake();

        _onFirstModalActive = new CallbackHelper(this);
        _onFirstModalInactive = new CallbackHelper(this);
    }
}
}
