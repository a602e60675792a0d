/*
 * Shows big-win celebration graphics for a slot machine. The constructor opens one asset bundle,
 * loads its textures, wraps each in a PhantomTexture and then a PhantomSprite, and subscribes
 * HandleSlotEvent to four slot event types. SetPayoutDurationInfo turns a win into a whole-number
 * win-to-bet multiple. Once that multiple reaches 10, it raises 16 celebration sprites to fade
 * level 1. A FINISHED_PAYOUT event reaches StopWinMeterCelebrations, which sets the same 16 back
 * to 0. Update and DrawMainAreaCelebrations step and draw those 16 sprites on every call, and
 * FlushAllTextures flushes the bundle.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Overrides the SlotCelebrationsManager hooks for per-frame update, drawing, payout timing,
	/// slot events and texture flushing.
	/// </summary>
	public class WMSGPlusDeluxeCelebrations : SlotCelebrationsManager
	{
		/// <summary>
		/// Version number passed with the bundle file name to PhantomAssetBundle.Init in the
		/// constructor. Because it is public static, changing it before construction changes what
		/// every later instance passes.
		/// </summary>
		public static int WMSGPlusDeluxeSlotCelebrationsBundleVersion = 1;

		/// <summary>
		/// Tier indices into the four-element dAChieved array in SetPayoutDurationInfo, from 0
		/// (lowest) to 3 (highest). The tiers are reached at win-to-bet multiples of 10, 25, 50 and
		/// 100.
		/// </summary>
		protected const int GoodWin = 0;
		protected const int ExcellentWin = 1;
		protected const int AmazingWin = 2;
		protected const int IncredibleWin = 3;

		/// <summary>
		/// Raw textures loaded by name from the bundle. Each one is wrapped by the matching pt
		/// field, which is in turn wrapped by the matching ps field, so all three groups must
		/// change together when an asset is added or renamed.
		/// </summary>
		protected Texture2D Big_Win_Exclam_Magnificent;
		protected Texture2D Big_Win_Exclam_Outstanding;
		protected Texture2D Big_Win_Exclam_Terrific;
		protected Texture2D Big_Win_Exclam_Unbelievable;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
		protected Texture2D Big_Win_GP_AwardText_FreeSpins;
		protected Texture2D Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
		protected Texture2D Big_Win_TallyAwardOverlay;
		protected Texture2D Big_Win_Title_BigWin;
		protected Texture2D Big_Win_Title_MegaWin;
		protected Texture2D Big_Win_Title_SuperBigWin;

		/// <summary>
		/// Texture wrappers built in the constructor. Two are given explicit size values and a
		/// rect; the rest are built from the texture alone.
		/// </summary>
		protected PhantomTexture ptBig_Win_Exclam_Magnificent;
		protected PhantomTexture ptBig_Win_Exclam_Outstanding;
		protected PhantomTexture ptBig_Win_Exclam_Terrific;
		protected PhantomTexture ptBig_Win_Exclam_Unbelievable;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
		protected PhantomTexture ptBig_Win_GP_AwardText_FreeSpins;
		protected PhantomTexture ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
		protected PhantomTexture ptBig_Win_TallyAwardOverlay;
		protected PhantomTexture ptBig_Win_Title_BigWin;
		protected PhantomTexture ptBig_Win_Title_MegaWin;
		protected PhantomTexture ptBig_Win_Title_SuperBigWin;

		/// <summary>
		/// Sprites that are updated, drawn and faded. Their fade level is the only state this class
		/// changes after construction.
		/// </summary>
		protected PhantomSprite psBig_Win_Exclam_Magnificent;
		protected PhantomSprite psBig_Win_Exclam_Outstanding;
		protected PhantomSprite psBig_Win_Exclam_Terrific;
		protected PhantomSprite psBig_Win_Exclam_Unbelievable;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
		protected PhantomSprite psBig_Win_GP_AwardText_FreeSpins;
		protected PhantomSprite psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
		protected PhantomSprite psBig_Win_TallyAwardOverlay;
		protected PhantomSprite psBig_Win_Title_BigWin;
		protected PhantomSprite psBig_Win_Title_MegaWin;
		protected PhantomSprite psBig_Win_Title_SuperBigWin;

		/// <summary>
		/// The single bundle that every texture here is loaded from; FlushAllTextures flushes it.
		/// </summary>
		private PhantomAssetBundle bundle;

		public WMSGPlusDeluxeCelebrations()
		{
			bundle = new PhantomAssetBundle();
			// Init has to run before any Load call below, because every load reads from this
			// bundle.
			bundle.Init("WMSGPlusDeluxeSlotCelebrations.unity3d", WMSGPlusDeluxeSlotCelebrationsBundleVersion);

			// All four registrations route to the one HandleSlotEvent, which switches on the event
			// type. Since registration happens in the constructor, each new instance adds its own
			// set of listeners.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleSlotEvent);

			// Each asset name passed to Load is the same text as the field it fills.
			Big_Win_Exclam_Magnificent = bundle.Load<Texture2D>("Big_Win_Exclam_Magnificent");
			Big_Win_Exclam_Outstanding = bundle.Load<Texture2D>("Big_Win_Exclam_Outstanding");
			Big_Win_Exclam_Terrific = bundle.Load<Texture2D>("Big_Win_Exclam_Terrific");
			Big_Win_Exclam_Unbelievable = bundle.Load<Texture2D>("Big_Win_Exclam_Unbelievable");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09");
			Big_Win_GP_AwardText_FreeSpins = bundle.Load<Texture2D>("Big_Win_GP_AwardText_FreeSpins");
			Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = bundle.Load<Texture2D>("Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109");
			Big_Win_TallyAwardOverlay = bundle.Load<Texture2D>("Big_Win_TallyAwardOverlay");
			Big_Win_Title_BigWin = bundle.Load<Texture2D>("Big_Win_Title_BigWin");
			Big_Win_Title_MegaWin = bundle.Load<Texture2D>("Big_Win_Title_MegaWin");
			Big_Win_Title_SuperBigWin = bundle.Load<Texture2D>("Big_Win_Title_SuperBigWin");

			// Wrapping has to follow the loads above, because each PhantomTexture takes an already
			// loaded Texture2D.
			ptBig_Win_Exclam_Magnificent = new PhantomTexture(Big_Win_Exclam_Magnificent);
			ptBig_Win_Exclam_Outstanding = new PhantomTexture(Big_Win_Exclam_Outstanding);
			ptBig_Win_Exclam_Terrific = new PhantomTexture(Big_Win_Exclam_Terrific);
			ptBig_Win_Exclam_Unbelievable = new PhantomTexture(Big_Win_Exclam_Unbelievable);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
			// Only this texture and the tally overlay are built with size values and a rect; the
			// numbers are used as given.
			ptBig_Win_GP_AwardText_FreeSpins = new PhantomTexture(Big_Win_GP_AwardText_FreeSpins, 0.39296874f, 0.08888889f, new PhantomRect(0f, 0f, 1f, 1f));
			ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = new PhantomTexture(Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109);
			ptBig_Win_TallyAwardOverlay = new PhantomTexture(Big_Win_TallyAwardOverlay, 0.48203126f, 0.47083333f, new PhantomRect(0f, 0f, 1f, 1f));
			ptBig_Win_Title_BigWin = new PhantomTexture(Big_Win_Title_BigWin);
			ptBig_Win_Title_MegaWin = new PhantomTexture(Big_Win_Title_MegaWin);
			ptBig_Win_Title_SuperBigWin = new PhantomTexture(Big_Win_Title_SuperBigWin);

			psBig_Win_Exclam_Magnificent = new PhantomSprite(ptBig_Win_Exclam_Magnificent);
			psBig_Win_Exclam_Outstanding = new PhantomSprite(ptBig_Win_Exclam_Outstanding);
			psBig_Win_Exclam_Terrific = new PhantomSprite(ptBig_Win_Exclam_Terrific);
			psBig_Win_Exclam_Unbelievable = new PhantomSprite(ptBig_Win_Exclam_Unbelievable);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
			psBig_Win_Title_BigWin = new PhantomSprite(ptBig_Win_Title_BigWin);
			psBig_Win_Title_MegaWin = new PhantomSprite(ptBig_Win_Title_MegaWin);
			psBig_Win_Title_SuperBigWin = new PhantomSprite(ptBig_Win_Title_SuperBigWin);
			psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = new PhantomSprite(ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109);
			psBig_Win_GP_AwardText_FreeSpins = new PhantomSprite(ptBig_Win_GP_AwardText_FreeSpins);
			// The free-spins text and the tally overlay start at fade 0 and are placed by their
			// midpoint. The tally overlay is also scaled to 0.8.
			psBig_Win_GP_AwardText_FreeSpins.SetMidPosition(0.5f, 0.3f);
			psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0f);
			psBig_Win_TallyAwardOverlay = new PhantomSprite(ptBig_Win_TallyAwardOverlay);
			psBig_Win_TallyAwardOverlay.SetMidPosition(0.5f, 0.5f);
			psBig_Win_TallyAwardOverlay.SetFadeLevel(0f);
			psBig_Win_TallyAwardOverlay.SetScale(0.8f);
		}

		/// <summary>
		/// Advances the 16 celebration sprites. The same 16 also appear in
		/// DrawMainAreaCelebrations, SetPayoutDurationInfo and StopWinMeterCelebrations, so a
		/// sprite added to one of these lists needs adding to all four.
		/// </summary>
		public override void Update()
		{
			psBig_Win_Exclam_Magnificent.Update();
			psBig_Win_Exclam_Outstanding.Update();
			psBig_Win_Exclam_Terrific.Update();
			psBig_Win_Exclam_Unbelievable.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09.Update();
			psBig_Win_Title_BigWin.Update();
			psBig_Win_Title_MegaWin.Update();
			psBig_Win_Title_SuperBigWin.Update();
		}

		/// <summary>
		/// Draws the same 16 sprites on every call. Whether each one is seen depends on the fade
		/// level written by SetPayoutDurationInfo and StopWinMeterCelebrations.
		/// </summary>
		public override void DrawMainAreaCelebrations()
		{
			psBig_Win_Exclam_Magnificent.Draw();
			psBig_Win_Exclam_Outstanding.Draw();
			psBig_Win_Exclam_Terrific.Draw();
			psBig_Win_Exclam_Unbelievable.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09.Draw();
			psBig_Win_Title_BigWin.Draw();
			psBig_Win_Title_MegaWin.Draw();
			psBig_Win_Title_SuperBigWin.Draw();
		}

		/// <summary>
		/// Draws nothing in the win meter area.
		/// </summary>
		public override void DrawWinMeterCelebrations()
		{
		}

		/// <summary>
		/// Picks a win tier, derives a delay from fDuration for that tier, and shows the
		/// celebration sprites for wins of at least 10 times the bet. The multiple uses long
		/// integer division and truncates: a win of 4999 on a bet of 50 gives 99, not 100. totalBet
		/// must be nonzero, because long division by zero throws DivideByZeroException.
		/// </summary>
		public override void SetPayoutDurationInfo(float fDuration, long iStartValue, long iWinValue, long totalBet)
		{
			// Accumulates the wait for the chosen tier; it starts at zero and is only ever added
			// to.
			float fDelayTillTallying = 0.0f;

			// A fresh array is made on each call, so every entry starts false and the tier checks
			// below run from the top each time.
			bool[] dAChieved = new bool[4];
			// Wins under 1000 credits return here before any multiple is computed, whatever the
			// bet. For example, a win of 999 on a bet of 1 shows nothing.
			if (iWinValue < 1000)
				return;

			// If it's 100X or more bet then don't show any extra XX... that are lower than that.
			if (dAChieved[(int)IncredibleWin] == false)
			{
				// Tiers are tested from highest to lowest and the first match ends the chain, so
				// one call marks at most one tier. For example, a win of 5000 on a bet of 50 gives
				// a multiple of 100, which is Incredible.
				if (iWinValue / totalBet >= 100)
				{
					dAChieved[(int)IncredibleWin] = true;
					// With fDuration 10000, a fifth is 2000, which is within 2500, so the delay
					// becomes 2000. With fDuration 20000, a fifth is 4000, so the loop adds it
					// four times for a delay of 16000.
					if (fDuration / (float)5 <= (float)2500)
						fDelayTillTallying += fDuration / (float)5;
					else
						for (int i = 0; i <= 3; i++)
							fDelayTillTallying += fDuration / (float)5;
				}
				else if (dAChieved[(int)AmazingWin] == false)
				{
					if (iWinValue / totalBet >= 50)
					{
						dAChieved[(int)AmazingWin] = true;
						// In the long-duration case, a quarter is added three times: fDuration
						// 20000 gives 15000.
						if (fDuration / (float)5 <= (float)2500)
							fDelayTillTallying += fDuration / (float)5;
						else
							for (int i = 0; i <= 2; i++)
								fDelayTillTallying += fDuration / (float)4;
					}
					else if (dAChieved[(int)ExcellentWin] == false)
					{
						if (iWinValue / totalBet >= 25)
						{
							dAChieved[(int)ExcellentWin] = true;
							// In the long-duration case, a third is added twice: fDuration 15000
							// (a fifth is 3000, above 2500) gives 10000.
							if (fDuration / (float)5 <= (float)2500)
								fDelayTillTallying += fDuration / (float)5;
							else
								for (int i = 0; i <= 1; i++)
									fDelayTillTallying += fDuration / (float)3;
						}
						else if (dAChieved[(int)GoodWin] == false)
						{
							// The lowest tier always takes half the duration and has no 2500 test:
							// fDuration 8000 gives 4000.
							if (iWinValue / totalBet >= 10)
							{
								dAChieved[(int)GoodWin] = true;
								fDelayTillTallying += fDuration / (float)2;
							}
						}
					}
				}
			}

			// This threshold equals the lowest tier's, so every tier match also turns on all 16
			// sprites, not only that tier's own. A multiple of 9 leaves every sprite unchanged.
			if (iWinValue / totalBet >= 10)
			{
				psBig_Win_Exclam_Magnificent.SetFadeLevel(1f);
				psBig_Win_Exclam_Outstanding.SetFadeLevel(1f);
				psBig_Win_Exclam_Terrific.SetFadeLevel(1f);
				psBig_Win_Exclam_Unbelievable.SetFadeLevel(1f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01.SetFadeLevel(1f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02.SetFadeLevel(1f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03.SetFadeLevel(1f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04.SetFadeLevel(1f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05.SetFadeLevel(1f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06.SetFadeLevel(1f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07.SetFadeLevel(1f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08.SetFadeLevel(1f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09.SetFadeLevel(1f);
				psBig_Win_Title_BigWin.SetFadeLevel(1f);
				psBig_Win_Title_MegaWin.SetFadeLevel(1f);
				psBig_Win_Title_SuperBigWin.SetFadeLevel(1f);
			}
		}

		/// <summary>
		/// Callback for the four event types registered in the constructor.
		/// </summary>
		public override void HandleSlotEvent(SlotEvent e)
		{
			switch (e.eventType)
			{
				case SlotEventTypes.PAYOUT:
					// Unpacks the payout event's fields. Here e must be a SlotEventPayout, or the
					// cast throws InvalidCastException.
					HandleSlotPaidOut(((SlotEventPayout)e).gameType, (int)((SlotEventPayout)e).creditsPaid, ((SlotEventPayout)e).creditsBet, (SlotMachineDenominations)((SlotEventPayout)e).denom, ((SlotEventPayout)e).bDreamWorldOdds, ((SlotEventPayout)e).bDoingFreeSpins, ((SlotEventPayout)e).bPaidForSpin);
					break;
				case SlotEventTypes.FINISHED_PAYOUT:
					// At the end of a payout, this hides the sprites that SetPayoutDurationInfo
					// showed.
					StopWinMeterCelebrations();
					break;
				// TOGGLE_SHOW_CASH_CREDITS and FINISHED_LOADING are registered but take no action.
				case SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS:
					break;
				default:
					break;
			}		
		}

		/// <summary>
		/// Receives the unpacked PAYOUT fields with no effect. In this class, sprite visibility is
		/// set only by SetPayoutDurationInfo and StopWinMeterCelebrations.
		/// </summary>
		public override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
		}

		/// <summary>
		/// Sets fade level 0 on the same 16 sprites that SetPayoutDurationInfo sets to 1. Calling
		/// it when nothing is shown just writes zeros again.
		/// </summary>
		public override void StopWinMeterCelebrations()
		{
			psBig_Win_Exclam_Magnificent.SetFadeLevel(0f);
			psBig_Win_Exclam_Outstanding.SetFadeLevel(0f);
			psBig_Win_Exclam_Terrific.SetFadeLevel(0f);
			psBig_Win_Exclam_Unbelievable.SetFadeLevel(0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01.SetFadeLevel(0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02.SetFadeLevel(0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03.SetFadeLevel(0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04.SetFadeLevel(0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05.SetFadeLevel(0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06.SetFadeLevel(0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07.SetFadeLevel(0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08.SetFadeLevel(0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09.SetFadeLevel(0f);
			psBig_Win_Title_BigWin.SetFadeLevel(0f);
			psBig_Win_Title_MegaWin.SetFadeLevel(0f);
			psBig_Win_Title_SuperBigWin.SetFadeLevel(0f);
		}

		/// <summary>
		/// Flushes the bundle opened in the constructor. The texture, wrapper and sprite fields are
		/// not cleared here.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			bundle.Flush();
		}
	}
}
