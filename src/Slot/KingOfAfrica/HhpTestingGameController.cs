using UnityEngine;
using UnityEngine.SceneManagement;
using System;

namespace RENNOTIA.Foundation.Slot.KingOfAfrica
{
	/// <summary>
	/// A testing <see cref="GameController" /> that keeps credits topped up and saves special data between sessions.
	/// </summary>
	public class HhpTestingGameController : GameController
	{
		/// <summary>
		/// Start time for the looping fake progress bar.
		/// </summary>
		private float loadingTimer;

		/// <summary>
		/// This should handle any listeners that this class will respond to.
		/// </summary>
		public override void Awake()
		{
			base.Awake();

			// The game is built for 16:9 with no stretching.
			DrawUtils.SetAspectRatio(16.0f / 9.0f);
			DrawUtils.SetStretchMode(StretchMode.NONE);
			((TORVOVANHotHotPennySlotGame)myGame).mathModel = new TorvovanHotHotPennyMathModel();

			// Cheats are always on in this test controller.
			PhantomGame.CONFIG_IsCheatingEnabled = true;

			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SAVE_SPECIAL_DATA, HandleSaveSpecialData);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
		}

		/// <summary>
		/// This should take care of any initialization of the <see cref="GameController" />
		/// </summary>
		public override void Start()
		{
			// Set timer for fake progress bar.
			loadingTimer = PhantomUtil.PhantomGetTimeMS();

			// Call base. This will make us continue initialization of everything.
			base.Start();
		}

		/// <summary>
		/// This is where you should draw the game.
		/// </summary>
		public override void Update()
		{
			// Update PhantomText and Particles.
			PhantomText.UpdateAllObjects();
			NewPhantomParticleSystem.UpdateAllObjects();

			DrawUtils.StartRender();

			// Do the draw.
			if (myGame.doneLoadingAssets)
			{
				// Draw the game!
				myGame.UpdateGame();
				myGame.HandleInput();
				myGame.Draw();
			}
			else
			{
				// Fake Progress Bar.
				gameRenderer.DrawQuad(new PhantomColor(1f, 1f, 1f, 1f),
					new PhantomRect(0.0f, 0.0f, ((PhantomUtil.PhantomGetTimeMS() - loadingTimer) % 1000f) / 1000f, 1f));
			}
		}
		/// <summary>
		/// This should clear out any listeners.
		/// </summary>
		public override void OnDestroy()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SAVE_SPECIAL_DATA, HandleSaveSpecialData);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);

			// *** KEEP THIS CALL LAST ***
			base.OnDestroy();
		}

		/// <summary>
		/// This method will handle the SHOW_INSERT_MONEY event, and make the casino insert more money.
		/// </summary>
		/// <param name="e">This is the <see cref="SlotEvent"/> that was sent with the event type.</param>
		public void HandleShowInsertMoney(SlotEvent e)
		{
			// Test credit: a fixed 1000000 is inserted each time the game asks for money.
			SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(1000000, 0, true));
		}

		/// <summary>
		/// This will make the casino insert more money, without using the other <see cref="SlotEventListener" />
		/// </summary>
		/// <param name="e">The event being vetoed.</param>
		/// <returns>Always denies the event.</returns>
		public VetoVote VetoShowInsertMoney(SlotEvent e)
		{
			SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(1000000, 0, true));

			// Denying stops other listeners from showing the insert-money screen, since credit was
			// already added.
			return VetoVote.DENY;
		}

		public void HandleSaveSpecialData(SlotEvent e)
		{
			if (((SlotEventSaveSpecialData)e).byteArray != null)
				PlayerPrefs.SetString(SceneManager.GetActiveScene().name + "TestSave", Convert.ToBase64String(((SlotEventSaveSpecialData)e).byteArray));
		}

		public void HandleFinishedLoading(SlotEvent e)
		{
			// With no save yet, an empty string decodes to an empty array.
			SlotEventDispatcher.Broadcast(new SlotEventLoadSpecialData(Convert.FromBase64String(PlayerPrefs.GetString(SceneManager.GetActiveScene().name + "TestSave"))));
		}

		public void OnApplicationQuit()
		{
			// Cashes out on quit so the session's credits are settled.
			SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
		}
	}
}
