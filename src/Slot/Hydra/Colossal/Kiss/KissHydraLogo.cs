namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	/// <summary>
	/// Kiss's logo over the reels, which is also its heat meter: its ten frames (Logos_01 to
	/// Logos_10) fill up as the heat meter counts up a spin's winning lines, and empty at the next
	/// spin. The flames on top and the speakers play while a big win is celebrated, and the
	/// flames also burst when a spin's win holds a scatter (bonus) win.
	/// </summary>
	public class KissHydraLogo
	{
		// Coordinates of KissHydraCoords where the logo's parts sit.
		private const int _COORD_LOGO = 25;
		private const int _COORD_FLAMES = 26;
		private const int _COORD_SPEAKERS = 27;

		private KissHydraAssetMap assetMap;

		private PhantomSprite pSprite_Logo;
		private PhantomSprite pSprite_TopFlames;
		private PhantomSprite pSprite_Speakers;

		private int iLogoFrame;
		private int iWinType;
		private bool bCelebrating;

		public void Initialize(KissHydraAssetMap assetMap_Kiss)
		{
			assetMap = assetMap_Kiss;
			CoordLoader coordLoader = assetMap.coordloader_Kiss;

			pSprite_Logo = new PhantomSprite();
			pSprite_Logo.CreateFromPhantomTexture(assetMap.pTextures_Logo[0]);
			pSprite_Logo.SetMidPosition(coordLoader.GetMidPoint(_COORD_LOGO));

			pSprite_TopFlames = new PhantomSprite();
			pSprite_TopFlames.CreateFromAnimatingTileMap(assetMap.pAnims_TopFlames);
			pSprite_TopFlames.SetMidPosition(coordLoader.GetMidPoint(_COORD_FLAMES));
			pSprite_TopFlames.SetVisible(false);

			pSprite_Speakers = new PhantomSprite();
			pSprite_Speakers.CreateFromAnimatingTileMap(assetMap.pAnims_Speakers);
			pSprite_Speakers.SetMidPosition(coordLoader.GetMidPoint(_COORD_SPEAKERS));

			SetLogoFrame(0);
		}

		public void SetAdditiveSprites(bool bAdditive)
		{
			pSprite_TopFlames.SetAdditive(bAdditive);
		}

		public void AddSlotEventListeners()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
		}

		public void RemoveSlotEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
		}

		/// <summary>
		/// A new spin empties the heat meter and puts out the flames.
		/// </summary>
		private void HandleSpinStarted(SlotEvent e)
		{
			iWinType = 0;
			SetLogoFrame(0);
			if (!bCelebrating)
			{
				StopFlames();
			}
		}

		/// <summary>
		/// Shows the fill (0 to 1) of the heat meter: the logo frame of that share of the ten.
		/// </summary>
		public void UpdateHeatMeterFilling(float fFill)
		{
			int iFrame = (int)(fFill * (assetMap.pTextures_Logo.Length - 1));
			SetLogoFrame(System.Math.Max(0, System.Math.Min(iFrame, assetMap.pTextures_Logo.Length - 1)));
		}

		/// <summary>
		/// What the spin won (0 nothing, 1 payline wins only, 2 a scatter win alone, 3 payline and
		/// scatter wins): a win that holds a scatter win lights the flames.
		/// </summary>
		public void SetHeatMeterWinBehavior(int iWinTypeIn)
		{
			iWinType = iWinTypeIn;
			if (iWinType >= 2)
			{
				StartFlames();
			}
		}

		public void HandleCelebrationsStarted()
		{
			bCelebrating = true;
			StartFlames();
			pSprite_Speakers.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		public void HandleCelebrationsStopped()
		{
			bCelebrating = false;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_Speakers.QueueStopAnimation(fTime);
			if (iWinType < 2)
			{
				StopFlames();
			}
		}

		private void StartFlames()
		{
			pSprite_TopFlames.SetVisible(true);
			pSprite_TopFlames.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		private void StopFlames()
		{
			pSprite_TopFlames.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			pSprite_TopFlames.SetVisible(false);
		}

		private void SetLogoFrame(int iFrame)
		{
			iLogoFrame = iFrame;
			pSprite_Logo.SetPhantomTexture(assetMap.pTextures_Logo[iLogoFrame]);
		}

		public void Update()
		{
			pSprite_Logo.Update();
			pSprite_TopFlames.Update();
			pSprite_Speakers.Update();
		}

		public void Draw()
		{
			pSprite_Speakers.Draw();
			pSprite_Logo.Draw();
			pSprite_TopFlames.Draw();
		}
	}
}
