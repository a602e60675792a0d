using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex
{
	/// <summary>
	/// The assets every Velranex game shares, from one bundle: the celebration particles (coins,
	/// bills, glowing coins and gems), the help screen and its navigation buttons, and the dashboard
	/// layout (coordLoader_DASH). Builds the games' paychart from them.
	/// </summary>
	public class HydraVelranexAssetMap : AssetMap
	{
		//particles
		public NewPhantomParticleSystem pParticle_Coins;
		public NewPhantomParticleSystem pParticle_Bills;
		public NewPhantomParticleSystem pParticle_CoinsAndBills;
		public NewPhantomParticleSystem pParticle_GlowCoins;
		public NewPhantomParticleSystem pParticle_GlowCoinsAndGems;

		//help screen
		public PhantomTexture pTexture_HelpInterface;
		/// <summary>
		/// One texture per ButtonState, indexed by the enum's int value.
		/// </summary>
		public PhantomTexture[] pTexture_HelpInterfaceNavigation_Previous = new PhantomTexture[4];
		public PhantomTexture[] pTexture_HelpInterfaceNavigation_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_HelpInterfaceNavigation_Next = new PhantomTexture[4];

		//coords
		/// <summary>
		/// Dashboard and help screen layout; rect 12 is the help popup, 13 to 15 its previous,
		/// return and next buttons.
		/// </summary>
		public CoordLoader coordLoader_DASH;

		public HydraVelranexAssetMap(Atlas atlas) : base(atlas){}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig("HydraVelranex.unity3d");

			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "VelranexCommon", 1);
			assetConfig.AddFileToLoad(new AssetData("VelranexDASHCoords", AssetType.Text));

			assetConfig.AddFileToLoad(new WrappedAssetData("Coins", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("Bills", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("CoinsAndBills", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("GlowCoins", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("GlowCoinsAndGems", typeof(NewPhantomParticleSystem)));

			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			coordLoader_DASH = GetCoordLoader("VelranexDASHCoords");

			pParticle_Coins = GetNewParticleSystem("Coins");
			pParticle_Bills = GetNewParticleSystem("Bills");
			pParticle_CoinsAndBills = GetNewParticleSystem("CoinsAndBills");
			pParticle_GlowCoins = GetNewParticleSystem("GlowCoins");
			pParticle_GlowCoinsAndGems = GetNewParticleSystem("GlowCoinsAndGems");

			pTexture_HelpInterface = GetPhantomTextureFromJSON("HelpInterface");

			// The click state shares the mouse-over art; the mouse-over slot is only filled when
			// mouse-overs are in use.
			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				pTexture_HelpInterfaceNavigation_Previous[(int)ButtonState.MOUSE_OVER] = GetPhantomTextureFromJSON("PrevMO");
				pTexture_HelpInterfaceNavigation_ReturnToGame[(int)ButtonState.MOUSE_OVER] = GetPhantomTextureFromJSON("ReturnToGameMO");
				pTexture_HelpInterfaceNavigation_Next[(int)ButtonState.MOUSE_OVER] = GetPhantomTextureFromJSON("NextMO");
			}
			pTexture_HelpInterfaceNavigation_Previous[(int)ButtonState.CLICK] = GetPhantomTextureFromJSON("PrevMO");
			pTexture_HelpInterfaceNavigation_Previous[(int)ButtonState.UNCLICKABLE] = GetPhantomTextureFromJSON("PrevUnclickable");
			pTexture_HelpInterfaceNavigation_ReturnToGame[(int)ButtonState.CLICK] = GetPhantomTextureFromJSON("ReturnToGameMO");
			pTexture_HelpInterfaceNavigation_ReturnToGame[(int)ButtonState.UNCLICKABLE] = GetPhantomTextureFromJSON("ReturnToGameUnclickable");
			pTexture_HelpInterfaceNavigation_Next[(int)ButtonState.CLICK] = GetPhantomTextureFromJSON("NextMO");
			pTexture_HelpInterfaceNavigation_Next[(int)ButtonState.UNCLICKABLE] = GetPhantomTextureFromJSON("NextUnclickable");
		}

		/// <summary>
		/// The in-game dashboard the Velranex games place their own elements on; the given one is
		/// reused when there is one.
		/// </summary>
		public HydraDashboard CreateDashboard(HydraDashboard pDashboard = null)
		{
			return (pDashboard != null) ? pDashboard : new HydraDashboard();
		}

		/// <summary>
		/// A paychart with the Velranex help screen behind its pages and its previous, return and
		/// next buttons, at the game's paychart coords (0 previous, 1 return, 2 next, 3 the popup).
		/// The game adds its pages.
		/// </summary>
		public HydraPaychart CreatePaychart(PhantomArrayList<PhantomRect> pList_PaychartCoords, PhantomSample[] pSamples_ButtonSounds)
		{
			HydraPaychart pPaychart = new HydraPaychart();

			pPaychart.AddElementTexture(pTexture_HelpInterface, pList_PaychartCoords[3], 0, true, 1);
			pPaychart.ActivateNavigationButton(0, pTexture_HelpInterfaceNavigation_Previous, pList_PaychartCoords[0], pList_PaychartCoords[0].Center(), pSamples_ButtonSounds);
			pPaychart.ActivateNavigationButton(1, pTexture_HelpInterfaceNavigation_ReturnToGame, pList_PaychartCoords[1], pList_PaychartCoords[1].Center(), pSamples_ButtonSounds);
			pPaychart.ActivateNavigationButton(2, pTexture_HelpInterfaceNavigation_Next, pList_PaychartCoords[2], pList_PaychartCoords[2].Center(), pSamples_ButtonSounds);

			return pPaychart;
		}
	}
}
