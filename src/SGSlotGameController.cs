/*
 * Runs a SlotGame component on the same GameObject through Unity's lifecycle. Awake gets the slot,
 * adds a GameRenderer, sets the screen sizes, applies the subregion rects and sets many static
 * game flags. Update then runs one slot frame per call inside the draw region, and SlotInterface
 * decides whether the slot takes input and whether it draws. Pause and resume shift a shared time
 * offset, and OnDestroy resets the help subregion and clears the shared renderer. Much of this
 * state is static, so these settings reach every slot game of the listed types.
 */
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	[RequireComponent(typeof(SlotGame))]
	public abstract class SGSlotGameController<T> : MonoBehaviour, ISGSlotGameController where T : SlotGame
	{
		private T m_slot;
		private float m_pauseTimestamp;
		[SerializeField]
		private SGSlotGameSubregionRect m_subregionRect = new SGSlotGameSubregionRect();
		[SerializeField]
		private bool m_useHelpSubregionRect;
		[SerializeField]
		private SGSlotGameSubregionRect m_helpSubregionRect = new SGSlotGameSubregionRect();

		protected SGSlotGameController() { }

		protected T Slot { get { return m_slot; } private set { m_slot = value; } }
		protected float PauseTimestamp { get { return m_pauseTimestamp; } private set { m_pauseTimestamp = value; } }
		protected SGSlotGameSubregionRect AspectSubregionRect { get { return m_subregionRect; } }
		protected bool UseHelpSubregionRect { get { return m_useHelpSubregionRect; } }
		protected SGSlotGameSubregionRect AspectHelpSubregionRect { get { return m_helpSubregionRect; } }

		protected PhantomRect SubregionRect { get; set; }
		/// <summary>
		/// Set-only. It writes the flag and the rect into static fields of five slot game types, so
		/// all instances of those types use whichever value was written last.
		/// </summary>
		protected PhantomRect HelpSubregionRect
		{
			set
			{
				TORVOVANFiveReelSlotGame.useHelpScreenSubRegion = UseHelpSubregionRect;
				TORVOVANFiveReelSlotGame.helpScreenSubRegion = value;

				TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion = UseHelpSubregionRect;
				TORVOVANFiveByFourSlotGame.helpScreenSubRegion = value;

				TORVOVANMechanicalFiveReelSlotGame.useHelpScreenSubRegion = UseHelpSubregionRect;
				TORVOVANMechanicalFiveReelSlotGame.helpScreenSubRegion = value;

				TORVOVANThreeReelMechanicalSlotGame.useHelpScreenSubRegion = UseHelpSubregionRect;
				TORVOVANThreeReelMechanicalSlotGame.helpScreenSubRegion = value;

				HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = UseHelpSubregionRect;
				HydraReelSlotGame.CONFIG_HelpScreenSubregion = value;
			}
		}

		public ISGSlotGameInterface SlotInterface { get; set; }

		protected virtual void Awake()
		{
			// Every later step reads Slot, so it has to be assigned first.
			Slot = GetComponent<T>();

			Slot.atlas = new Atlas(this);

			if (this.Slot.GetSlotType() == SlotTypes.TORVOVAN_CLASSIC_GENERIC)
				this.Slot.SetCustomGameSettings();

			GameRenderer gameRenderer = Slot.gameObject.AddComponent<GameRenderer>();
			DrawUtils.SetGameRenderer(gameRenderer);
			PhantomTexture.SetGameRenderer(gameRenderer);

			// Without FitFullscreen, the target size is a fixed 1024x768 whatever the real screen
			// size is.
			if (Slot.FitFullscreen)
			{
				DrawUtils.GetGameRenderer().TargetScreenSize = new Vector2(Screen.width, Screen.height);
				DrawUtils.GetGameRenderer().DefaultScreenSize = Slot.StageDimention;
			}
			else
			{
				DrawUtils.GetGameRenderer().TargetScreenSize = new Vector2(1024f, 768f);
				DrawUtils.GetGameRenderer().DefaultScreenSize = Slot.StageDimention;
			}
			// This sets SubregionRect, which Update passes to SetDrawRegion each frame.
			UpdateProjection();

			DrawUtils.SetAspectRatio(16f / 9f);
			DrawUtils.SetStretchMode(StretchMode.NONE);

			PhantomGame.CONFIG_IsCheatingEnabled = false;
			SlotGame.CONFIG_drawSkittles = false;
			SlotGame.CONFIG_usingCredits = false;
			SlotGame.CONFIG_enableSkillStops = true;
			SlotGame.CONFIG_drawCaseTexture = false;

			TORVOVANFiveReelSlotGame.useHelpScreenSubRegion = UseHelpSubregionRect;
			TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;
			TORVOVANFiveReelSlotGame.denomFixedAtOneCent = true;
			TORVOVANFiveReelSlotGame.drawDenom = false;

			TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion = UseHelpSubregionRect;
			TORVOVANFiveByFourSlotGame.drawSlotInPaycharts = false;
			TORVOVANFiveByFourSlotGame.denomFixedAtOneCent = true;
			TORVOVANFiveByFourSlotGame.drawDenom = false;
			TORVOVANFiveByFourSlotGame.CONFIG_StaticSuperAndMegaBigWin = true;
			TORVOVANWinItAgainFiveReelSlotGame.waitForServerOnWinItAgainCashout = true;

			HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
			SlotGame.CONFIG_AntiCheatEnabled = false;
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = false; 
		}

		protected virtual void Update()
		{
			// No render pass starts until an interface has been assigned and the slot has finished
			// loading its assets.
			if (SlotInterface == null || !Slot.doneLoadingAssets)
				return;

			// This is computed once so that the input setup, HandleInput and the input reset at
			// the end of the frame stay paired.
			bool handleInput = SlotInterface.Enabled && SlotInterface.ShouldSlotHandleInput();

			if (handleInput)
			{
				PhantomUtil.SetInputInformation();
				PhantomText.UpdateAllObjects();
				NewPhantomParticleSystem.UpdateAllObjects();
			}

			DrawUtils.StartRender();
			DrawUtils.SetDrawRegion(SubregionRect);
			
			// UpdateGame runs every frame even when the slot is hidden or input is off. Only input
			// handling and drawing are gated.
			Slot.UpdateGame();

			if (handleInput)
				Slot.HandleInput();

			if (SlotInterface.Visible)
				Slot.Draw();

			// This closes the region opened by SetDrawRegion. Game updates, input and drawing all
			// happen between the two calls.
			DrawUtils.UnSetDrawRegion();

			if (handleInput)
				PhantomUtil.ResetInputData();
		}

		protected virtual void OnApplicationFocus(bool focus)
		{
			if (Slot != null)
				Slot.OnApplicationFocus(focus);
		}

		protected virtual void OnApplicationPause(bool pause)
		{
			// If the game pauses at Time.time 10 and resumes at 25, timeOffset grows by 15.
			if (pause)
				PauseTimestamp = Time.time;
			else
				PhantomUtil.timeOffset += Time.time - PauseTimestamp;

			if (Slot != null)
				Slot.OnApplicationPause(pause);
		}

		protected virtual void OnDestroy()
		{
			// The static help subregion fields outlive this component, so they are reset to the
			// unit rect (0,0,1,1) for all five types.
			HelpSubregionRect = new PhantomRect(0, 0, 1, 1);
			DrawUtils.SetGameRenderer(null);
		}

		/// <summary>
		/// Reads the current rects from the serialized aspect settings. The help rect goes through
		/// the setter that writes the static fields.
		/// </summary>
		protected virtual void UpdateProjection()
		{
			SubregionRect = AspectSubregionRect.Current;
			HelpSubregionRect = AspectHelpSubregionRect.Current;
		}
	}
}
