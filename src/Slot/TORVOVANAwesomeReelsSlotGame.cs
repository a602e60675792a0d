/*
 * Abstract six-reel slot game that loads its own asset bundle, builds the reel frame, big-win
 * banners and free-spin overlays, and draws every symbol relative to one control sprite whose
 * scale drives a reel flip. Start sizes the reel arrays and queues the coroutines.
 * InitAssetBundles fills m_jsonData, which the Init* texture, tile map, animation and sprite
 * methods read, so it has to finish before they run. Wins are paid per symbol across consecutive
 * reels from the left, and SetSymbolPayout stores one highlight sprite list per winning line in
 * pMasterList for the payline renderer. Entering and leaving free spins are per-frame state
 * machines over FS_State, each step waiting on queued sprite actions, mostly on pSprTimer.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
public abstract class TORVOVANAwesomeReelsSlotGame : TORVOVANFiveReelSlotGame
{
	/// <summary>
	/// Stays null until InitAssetBundles creates it. It is unloaded once the fonts are built, and
	/// FlushAllTextures still calls Flush on it afterward.
	/// </summary>
	private PhantomAssetBundle bundle = null;
	
	/// <summary>
	/// Passed to bundle.Init together with the bundle file name.
	/// </summary>
	protected static int AwesomeReelsBaseBundleVersion = 1;
	/// <summary>
	/// Left at its default of 0. It is handed to ChangeReelStripSymbols when leaving free spins,
	/// and FREE_SPIN_SYMBOL_SET is handed over when entering them.
	/// </summary>
	protected static int NORMAL_SYMBOL_SET;
	protected static int FREE_SPIN_SYMBOL_SET = 1;
	/// <summary>
	/// Compared against GetCurrentBonusID in InitBonus and UpdateBonus to pick the credits-won exit
	/// sequence or the retrigger sequence.
	/// </summary>
	protected static int AWESOME_REELS_TRANSITION_OUT = 645;
	protected static int AWESOME_REELS_RETRIGGER = 646;
	/// <summary>
	/// Indices into the four banner arrays, each sized BIG_WIN_COUNT. The Init methods fill indices
	/// 0 (standard) and 1 (super), and the overlay loop walks those two.
	/// </summary>
	protected static int BIG_WIN_STANDARD = 0;
	protected static int BIG_WIN_MEGA =2;
	protected static int BIG_WIN_SUPER = 1;
	protected static int BIG_WIN_COUNT = 3;
	/// <summary>
	/// Set by BigWinHelperMethod. It selects which banner pair Play/StopBigWinAnimation act on and
	/// which duration GetBigWinSoundDuration returns.
	/// </summary>
	protected int m_iBigWinTracker = 0;
	/// <summary>
	/// Holds one highlight sprite list per entry in currentWinningLines, in the same order, and
	/// TORVOVANAnywayPayPaylineRenderer indexes it by m_iCurrentWinningLineIndex. ClearWinningLines
	/// empties it along with the lines.
	/// </summary>
	protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pMasterList = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
	
	/// <summary>
	/// The states are stepped in declaration order by UpdateFreeSpinsTriggeredState. The
	/// transition-out bonus reuses only Flipping_First_Half, Flipping_Second_Half and END.
	/// </summary>
	public enum FS_Transition_States
	{
		Initial,Flipping_First_Half,Flipping_Second_Half,PlayFSAwarded,PlayTouchToStart,WaitingForClick,PlayBackwardsAnimations,END
	}
	
	/// <summary>
	/// Shared by the free-spin entry machine and the AWESOME_REELS_TRANSITION_OUT bonus, so each
	/// resets it to Flipping_First_Half before starting.
	/// </summary>
	public FS_Transition_States FS_State;
	/// <summary>
	/// Length in ms of the pause queued on pSprTimer before the flip begins. At 3000 the reels hold
	/// still for three seconds after the trigger.
	/// </summary>
	public float fFreeSpinsTriggeredTime = 3000f;
	
	//Phantom Objects
    protected PhantomJSONData m_jsonData;
    /// <summary>
    /// The shared Fonts texture, passed straight to each PhantomFont constructor in
    /// InitAssetBundles.
    /// </summary>
    protected Texture2D t2dAwesomeReelsFont = null;
    protected PhantomTexture pTextureReelframe;
	protected PhantomTexture[] pTextureBigWin;
	protected PhantomTexture pTextureHelpScreenBackground;
	
    protected PhantomTileMap pTilemapBaseHighlighter;
    protected PhantomTileMap pTilemapRedHighlighter;
	protected PhantomTileMap[] pTilemapBigWinShimmer;
    protected PhantomTileMap pTilemapAllWinsMultiplied;
	protected PhantomTileMap pTilemapClickToStart;
	protected PhantomTileMap pTilemapCreditsWonBackground;
	protected PhantomTileMap pTilemapRetriggerBackground;
	
    protected AnimatingTileMap pAnimBaseHighlighter;
    protected AnimatingTileMap pAnimRedHighlighter;
    protected AnimatingTileMap[] pAnimBigWinShimmer;

    protected PhantomFont pFont_FreeSpinsNumbers;
    protected PhantomFont pFont_GIDigitsLarge;
	protected PhantomFont pFont_CreditsWon;
	
    protected PhantomSprite pSprReelframe;
	/// <summary>
	/// Updated in RenderReelPlateLayer but never drawn. Its queued dummy actions act as a clock,
	/// and the state machines poll ActionsComplete to know when a timed step has ended.
	/// </summary>
	PhantomSprite pSprTimer;
	protected PhantomSprite[] pSprBigWin;
	protected PhantomSprite[] pSprBigWinShimmer;
	
    protected PhantomSprite pSprAllWinsMultiplied;
    protected PhantomSprite pSprInitialFreeSpinNumber;
    protected PhantomSprite pSprInitialFreeSpinMultiplieNumber;
    protected PhantomSprite pSprClickToStart;
    /// <summary>
    /// Also never drawn. It carries a dummy action as long as the touch-to-start intro, which the
    /// PlayTouchToStart state waits on.
    /// </summary>
    protected PhantomSprite pSprFreeSpinTransitionTimer;
	protected PhantomSprite pSprCreditsWonBackground;
	protected PhantomSprite pSprCreditsWonFont;
	protected PhantomSprite pSprRetriggerBackground;
	protected PhantomSprite pSprRetriggerFont;
	protected PhantomSprite pSprHelpScreenBackground;
	
    /// <summary>
    /// Written by FindNumberOfBonusTrigs and read by the retrigger switch in InitBonus to choose
    /// how many spins to add.
    /// </summary>
    protected int iAdjacentBonusSymbolCounter = 0;
    
    /// <summary>
    /// While true, RenderGameOverlay re-queues the looping part of the touch-to-start animation
    /// each time the sprite's queue drains. PlayTouchToStartAnimationBackwards clears it.
    /// </summary>
    protected bool bLoopTouchToStart = false;
	
	protected PhantomTexture pTexturePreviousMO;
	protected PhantomTexture pTextureNextMO;
	protected PhantomTexture pTextureReturnDraw;
	protected PhantomTexture pTextureReturnMO;
	
	protected PhantomButton pButtonPrevious;
	protected PhantomButton pButtonNext;
	protected PhantomButton pButtonReturn;
	
	/// <summary>
	/// Source of the scale, x-scale, y-scale and midpoint that the reel frame, the symbol positions
	/// and the clip rect follow. The flip is animated by queuing scales on it. It is created in
	/// InitCollaspableReelsStuff at the end of InitPhantomSprites.
	/// </summary>
	protected PhantomSprite pControlSprite;
	private PhantomRect pRectReelSize;

	/// <summary>
	/// Order matters here: m_iNumberOfReels is set before every array sized by it, and the asset
	/// coroutines are queued last so that LoadAssets runs after the bundle methods added by
	/// AddInitAssetBundlesMethods.
	/// </summary>
	public override void Start ()
	{
  // Uses the runtime type name, so each concrete subclass initialises the cheat window under its
  // own name.
  string GameName = this.GetType().Name;
	CheatWindow.Init(GameName);

		// Six reels, although the base class is the five-reel game. Every per-reel array below is
		// sized from this value.
		m_iNumberOfReels = 6;
		iCheatSymbols = new int[m_iNumberOfReels];
		nextSymbolUpdateTime = PhantomUtil.PhantomGetTimeMS();
	
		slotReels = new SlotReel[m_iNumberOfReels];
        m_SavedReels = new SlotReel[m_iNumberOfReels];

		symbolPays = new int[MAX_SYMBOL_COUNT, m_iNumberOfReels];
		iSymbolRank = new int[MAX_SYMBOL_COUNT];
		
		FS_State = FS_Transition_States.Initial;
		
		// A rank of -1 marks a symbol with no rank. SetSymbolPayout passes the rank as is to
		// SlotEventLinePay, so subclasses fill the ranks they need.
		for (int i = 0; i < MAX_SYMBOL_COUNT; ++i)
		{
			iSymbolRank[i] = -1;
		}
		
		for (int i = 0; i < m_iNumberOfReels; ++i)
		{
			// Each live reel gets a saved twin that starts invisible. During free spins the saved
			// set keeps the base-game reels while the live set shows the free-spin symbols.
			slotReels[i] = new SlotReel(i, 0, this);
            m_SavedReels[i] = new SlotReel(i, 0, this);
            m_SavedReels[i].SetInvisible();
		}
		
        nextPaychartRect = SlotUtilityFunctions.GetNextPaychartRect(m_eSlotType);
        previousPaychartRect = SlotUtilityFunctions.GetPreviousPaychartRect(m_eSlotType);
		closePaychartRect = SlotUtilityFunctions.GetClosePaychartRect(m_eSlotType);

		currentWinningLines = new PhantomArrayList<WinningLineInfo>();
		
		// doneLoadingAssets stays false here, and the queued coroutines set up the assets
		// afterward.
		m_bNeedToCheckPayoutStatus = true;
		doneLoadingAssets = false;
		
		InitPreAssetVariables();
		InitCoroutineQueue.Init(this);
		AddInitAssetBundlesMethods();
		InitCoroutineQueue.Add(LoadAssets());
	}
	/// <summary>
	/// Base bundle methods are queued first. InitAssetBundles calls InitCoroutineQueue.Increment 17
	/// times (15 textures, the JSON load and the font texture), which matches the value passed with
	/// it.
	/// </summary>
	public override void AddInitAssetBundlesMethods()
	{
		base.AddInitAssetBundlesMethods();
		InitCoroutineQueue.Add(InitAssetBundles(),17);
	}
	/// <summary>
	/// Coroutine that yields a frame after each load so the loading is spread over frames. It waits
	/// for the bundle, loads every named texture, builds m_jsonData from the names and textures,
	/// creates the three fonts, then unloads the bundle and ends its queue entry.
	/// </summary>
	private System.Collections.IEnumerator InitAssetBundles()
	{
		int i=0;
		//Screen resolution defaults to 720p because we don't need 1080p assets.
		int SCREEN_WIDTH = 1280;
		// Assets are built against a 1280×720 reference, and positions elsewhere are written as
		// fractions of it.
		int SCREEN_HEIGHT = 720;

		bundle = new PhantomAssetBundle();
		bundle.Init("TORVOVANAwesomeReelsBase.unity3d",AwesomeReelsBaseBundleVersion);
		// Polls once per frame until the bundle reports it can load.
		while( !bundle.ReadyForLoad() )
			yield return null;

			// Order matters: textureArray is filled in the same index order, and both arrays go to
			// m_jsonData.Load together, so a name and its texture must share an index.
			string[] jsonFilenameArray = { "AwesomeReelsCommon1", "AwesomeReelsCommon2", "AwesomeReelsCommon3", "AwesomeReelsCommon4", "AwesomeReelsCommon5", "AwesomeReelsCommon6", "AwesomeReelsCommon7", "AwesomeReelsCommon8", "AwesomeReelsCommon9", "AwesomeReelsCommon10", "AwesomeReelsCommon11", "AwesomeReelsCommon12", "Fonts" ,"AwesomeReelsBigWinMobile","AwesomeReelsWinningMobile"};
		
			//load all textures
			Texture2D [] textureArray = new Texture2D[jsonFilenameArray.Length];
			for( i=0; i<jsonFilenameArray.Length; i++ )
			{
				// Each texture is loaded on its own frame, with one progress step per texture.
				textureArray[i] = bundle.Load<Texture2D>(jsonFilenameArray[i]);
				InitCoroutineQueue.Increment();
				yield return null;
			}
			
			//init textures and json buffer
			m_jsonData = new PhantomJSONData();
			// After this call m_jsonData is the lookup that every PhantomTexture and
			// PhantomTileMap constructor uses by name or prefix.
			m_jsonData.Load(bundle,jsonFilenameArray,"",textureArray);
			InitCoroutineQueue.Increment();
			yield return null;
			

			// The Fonts texture is also in the array above. It is loaded again here as a separate
			// reference for the font constructors.
			t2dAwesomeReelsFont = bundle.Load<Texture2D>("Fonts");
			InitCoroutineQueue.Increment();
			yield return null;

			//Fonts
			pFont_FreeSpinsNumbers = new PhantomFont(bundle,"Fonts","","FreeSpinsNumbers_",t2dAwesomeReelsFont, SCREEN_WIDTH, SCREEN_HEIGHT);	  	
			pFont_GIDigitsLarge = new PhantomFont(bundle, "Fonts","", "GIDigitsLarge_", t2dAwesomeReelsFont, SCREEN_WIDTH, SCREEN_HEIGHT);
			pFont_CreditsWon = new PhantomFont(bundle,"Fonts","","CreditsWonNumbers_",t2dAwesomeReelsFont, SCREEN_WIDTH, SCREEN_HEIGHT);
		// Every object that takes the bundle in its constructor is created above this call.
		bundle.Unload();

		InitCoroutineQueue.EndInitCoroutine();
	}
	
    /// <summary>
    /// Builds the frame, banner, help-screen and paychart button textures from m_jsonData, so
    /// InitAssetBundles must have finished first.
    /// </summary>
    public override void InitPhantomTextures()
    {
        base.InitPhantomTextures();
		
		int SCREEN_WIDTH = 1280;
		int SCREEN_HEIGHT = 720;
		
        pTextureReelframe = new PhantomTexture(m_jsonData, "Reelframe", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTextureBigWin = new PhantomTexture[BIG_WIN_COUNT];
		// Index BIG_WIN_STANDARD uses the Winning texture and BIG_WIN_SUPER uses BigWin. Index
		// BIG_WIN_MEGA is left unset.
		pTextureBigWin[BIG_WIN_STANDARD] = new PhantomTexture(m_jsonData, "Winning", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTextureBigWin[BIG_WIN_SUPER] = new PhantomTexture(m_jsonData, "BigWin", SCREEN_WIDTH, SCREEN_HEIGHT);
		
		// Rects are fractions of 1280×720. For example, the previous button's first value is
		// 466/1280 ≈ 0.364 and its third is 99/1280 ≈ 0.077.
		paychartPrevButtonRect = new PhantomRect(466f/1280f, 476f/720f, 99f/1280f, 62f/720f);
		paychartReturnButtonRect = new PhantomRect(577f/1280f, 474f/720f, 124f/1280f, 62f/720f);
		paychartNextButtonRect = new PhantomRect(714f/1280f, 476f/720f, 99f/1280f, 62f/720f);
		
		pTextureHelpScreenBackground = new PhantomTexture(m_jsonData, "HelpBackground", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTexturePreviousMO = new PhantomTexture(m_jsonData, "PrevNextHighlight", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTextureNextMO = new PhantomTexture(m_jsonData, "PrevNextHighlight", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTextureReturnDraw = new PhantomTexture(m_jsonData, "HelpButtons", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTextureReturnMO = new PhantomTexture(m_jsonData, "ReturnHighlight", SCREEN_WIDTH, SCREEN_HEIGHT);
		
		// Previous and Next receive only their highlight texture. Return also gets HelpButtons in
		// its first two texture slots, so only Return has a visible idle image.
		pButtonPrevious = new PhantomButton(paychartPrevButtonRect,paychartPrevButtonRect,null,null,pTexturePreviousMO,null);
		pButtonNext = new PhantomButton(paychartNextButtonRect,paychartNextButtonRect,null,null,pTextureNextMO,null);
		pButtonReturn = new PhantomButton(paychartReturnButtonRect,paychartReturnButtonRect,pTextureReturnDraw,pTextureReturnDraw,pTextureReturnMO,null);
    }
	
	/// <summary>
	/// Creates tile maps by frame-name prefix from m_jsonData. The highlighter tile maps must exist
	/// before InitAnimatingTileMaps and InitCollaspableReelsStuff use them.
	/// </summary>
	public override void InitPhantomTileMaps()
	{
		int SCREEN_WIDTH = 1280;
		int SCREEN_HEIGHT = 720;
		
		base.InitPhantomTileMaps();

        pTilemapBaseHighlighter = new PhantomTileMap(m_jsonData, "GoldFrame_", SCREEN_WIDTH,SCREEN_HEIGHT);
        pTilemapRedHighlighter = new PhantomTileMap(m_jsonData, "RedBox_", SCREEN_WIDTH,SCREEN_HEIGHT);
		pTilemapAllWinsMultiplied = new PhantomTileMap(m_jsonData, "AllWinsMultiplied_",SCREEN_WIDTH,SCREEN_HEIGHT);
		pTilemapClickToStart = new PhantomTileMap(m_jsonData, "TouchToStart_",SCREEN_WIDTH,SCREEN_HEIGHT);
		
        pTilemapBaseHighlighter = new PhantomTileMap(m_jsonData, "GoldFrame_", SCREEN_WIDTH, SCREEN_HEIGHT);
        pTilemapRedHighlighter = new PhantomTileMap(m_jsonData, "RedBox_", SCREEN_WIDTH, SCREEN_HEIGHT);
        pTilemapCreditsWonBackground = new PhantomTileMap(m_jsonData, "CreditsWon_", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTilemapRetriggerBackground = new PhantomTileMap(m_jsonData, "Retrigger_", SCREEN_WIDTH, SCREEN_HEIGHT);
		
		// Filled for standard (Winning_) and super (BigWin_), matching the banner textures.
		pTilemapBigWinShimmer = new PhantomTileMap[BIG_WIN_COUNT];
		pTilemapBigWinShimmer[BIG_WIN_STANDARD] = new PhantomTileMap(m_jsonData, "Winning_", SCREEN_WIDTH, SCREEN_HEIGHT);
		pTilemapBigWinShimmer[BIG_WIN_SUPER] = new PhantomTileMap(m_jsonData, "BigWin_", SCREEN_WIDTH, SCREEN_HEIGHT);
	}
	
	public override void InitAnimatingTileMaps()
	{
		base.InitAnimatingTileMaps();
		// The gold and red highlighters are animated at 16, the same rate GetFPSForSymbolHighlight
		// returns by default.
		pAnimBaseHighlighter = new AnimatingTileMap(pTilemapBaseHighlighter, 0,8,16f);
		pAnimRedHighlighter = new AnimatingTileMap(pTilemapRedHighlighter, 0,14,16f);
		
		pAnimBigWinShimmer = new AnimatingTileMap[BIG_WIN_COUNT];
		pAnimBigWinShimmer[BIG_WIN_STANDARD] = new AnimatingTileMap(pTilemapBigWinShimmer[BIG_WIN_STANDARD],0,15,16f);
		pAnimBigWinShimmer[BIG_WIN_SUPER] = new AnimatingTileMap(pTilemapBigWinShimmer[BIG_WIN_SUPER],0,15,16f);
	}

    public override void InitPhantomFonts()
    {
        base.InitPhantomFonts();
    }

    public override void InitPhantomTexts()
    {
        base.InitPhantomTexts();
    }

    /// <summary>
    /// Builds every overlay sprite at a normalized midpoint, with most starting at fade level 0 so
    /// the queued fades reveal them later. It ends with InitCollaspableReelsStuff, which needs
    /// pTilemapBaseHighlighter.
    /// </summary>
    public override void InitPhantomSprites()
    {
        base.InitPhantomSprites();

        pSprReelframe = new PhantomSprite(pTextureReelframe);
		
		// Same midpoint as pControlSprite. CustomUpdate copies the control sprite's midpoint over
		// this every frame anyway.
		pSprReelframe.SetMidPositionXY(0.5f,0.36842105f);

		pSprAllWinsMultiplied = new PhantomSprite(pTilemapAllWinsMultiplied);

		pSprAllWinsMultiplied.SetMidPositionXY(0.5f,0.23f);
		pSprAllWinsMultiplied.SetFadeLevel(0f);

		pSprClickToStart = new PhantomSprite(pTilemapClickToStart);
        pSprClickToStart.SetMidPositionXY(0.5f,0.56f);
		pSprClickToStart.SetFadeLevel(0f);

		// Created with empty text. PlayFreeSpinsAwarded fills in the spin count and the multiplier
		// digit.
		pSprInitialFreeSpinNumber = new PhantomSprite("", pFont_FreeSpinsNumbers);
		pSprInitialFreeSpinNumber.SetMidPositionXY(0.5f,0.1f);
        pSprInitialFreeSpinNumber.SetFadeLevel(0f);
		
		pSprInitialFreeSpinMultiplieNumber = new PhantomSprite("", pFont_GIDigitsLarge);
		pSprInitialFreeSpinMultiplieNumber.SetMidPositionXY(0.64f,0.29f);
		
        pSprInitialFreeSpinMultiplieNumber.SetFadeLevel(0f);

		pSprCreditsWonBackground = new PhantomSprite(pTilemapCreditsWonBackground);
		pSprCreditsWonBackground.SetMidPositionXY(0.5f,0.35f);
		pSprCreditsWonBackground.SetFadeLevel(0f);

		pSprCreditsWonFont = new PhantomSprite("", pFont_CreditsWon);
		pSprCreditsWonFont.SetMidPositionXY(0.5f,0.4f);
		pSprCreditsWonFont.SetFadeLevel(0f);
		pSprCreditsWonFont.SetDrawWithinWidth(0.3888889f);
		
		pSprRetriggerBackground = new PhantomSprite(pTilemapRetriggerBackground);
		pSprRetriggerBackground.SetMidPositionXY(0.5f,0.35f);
		pSprRetriggerBackground.SetFadeLevel(0f);
		
		// The retrigger count reuses the credits-won digit font and is placed above the retrigger
		// background.
		pSprRetriggerFont = new PhantomSprite("", pFont_CreditsWon);
		pSprRetriggerFont.SetMidPositionXY(0.5f, 0.26f);
		pSprRetriggerFont.SetFadeLevel(0f);
		
		// These two sprites only carry queued actions, so the texture they are built from is never
		// shown.
		pSprTimer = new PhantomSprite(pTextureReelframe);
		pSprFreeSpinTransitionTimer = new PhantomSprite(pTilemapClickToStart);

		pSprBigWin = new PhantomSprite[BIG_WIN_COUNT];
		pSprBigWinShimmer = new PhantomSprite[BIG_WIN_COUNT];

		// Builds the standard and super banner sprites, each with its shimmer overlay, all hidden
		// at first.
		for(int i = 0;i<2;i++)
		{
			pSprBigWin[i] = new PhantomSprite(pTextureBigWin[i]);
			pSprBigWin[i].SetFadeLevel(0f);
			
			pSprBigWinShimmer[i] = new PhantomSprite(pTilemapBigWinShimmer[i]);
			pSprBigWinShimmer[i].SetFadeLevel(0f);
			
		}
		// The standard banner sits at y 0.2 and the super banner at y 0.3, each with its shimmer
		// at the same point.
		pSprBigWin[0].SetMidPositionXY(0.5f,0.2f);
		pSprBigWinShimmer[0].SetMidPositionXY(0.5f,0.2f);
		
		pSprBigWin[1].SetMidPositionXY(0.5f,0.3f);
		pSprBigWinShimmer[1].SetMidPositionXY(0.5f,0.3f);
		
		pSprHelpScreenBackground = new PhantomSprite(pTextureHelpScreenBackground);
		pSprHelpScreenBackground.SetMidPositionXY(0.5f,0.5f);
		
		// Must follow the tile map setup because the control sprite is built from the base
		// highlighter tile map.
		InitCollaspableReelsStuff();
    }
	
    public override void InitButtons()
    {
        base.InitButtons();
    }

	/// <summary>
	/// Rebuilds only the live reels. m_SavedReels keeps the instances created in Start.
	/// </summary>
	public override void InitReels()
	{
		slotReels = new SlotReel[m_iNumberOfReels];

		for (int i = 0; i < m_iNumberOfReels; ++i)
		{
			slotReels[i] = new SlotReel(i, 0, this);
		}
	}


	
	/// <summary>
	/// The frame takes the control sprite's scale and position before drawing, so it flips with the
	/// symbols. pSprTimer is advanced here, once per frame in which this layer renders.
	/// </summary>
	public override void RenderReelPlateLayer ()
	{
		base.RenderReelPlateLayer ();
		CustomUpdate(pSprReelframe);
		pSprReelframe.Draw();
		pSprTimer.Update();
	}
	public override void RenderPaylineLayer ()
	{
	// With insta spins on, no win highlights are drawn.
	if(bInstaSpinsEnabled)
		return;
	TORVOVANAnywayPayPaylineRenderer();
	}
	
	/// <summary>
	/// Draws the highlight sprites stored for the winning line being shown, only in the two
	/// payout-display states. Lines whose list is empty draw nothing.
	/// </summary>
	public void TORVOVANAnywayPayPaylineRenderer()
	{
		int i;
		
		PhantomArrayList<PhantomSprite> theArray = new PhantomArrayList<PhantomSprite>();

		if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
		{
			if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
			{
				// Index into pMasterList, which lines up with currentWinningLines (see
				// DoPaylinePayouts).
				theArray = pMasterList[m_iCurrentWinningLineIndex];
				
				if(theArray != null)
				{
					for(i = 0; i < theArray.Size(); ++i)
					{
						theArray[i].Update();
						theArray[i].Draw();
					}
				}
			}
		}
	}
	
    public override void RenderGameOverlay()
    {
		//Draw the Content that should appear in *Front* of the Symbols and anything else that we might need to.
		//Will appear below SymbolOverlay but above everything else. 
		base.RenderGameOverlay();
		
		// Advances the control sprite's queued scaling and the touch-to-start timer. Later draws
		// in this method stack on top of earlier ones, and the credits-won panel is drawn last.
		pControlSprite.Update();
		pSprFreeSpinTransitionTimer.Update();
		
		// Walks the standard and super banners. Both are drawn every frame, and their fade level
		// decides what is visible.
		for(int i = 0; i < 2; i++ )
		{		
			pSprBigWin[i].Update();
			pSprBigWin[i].Draw();
			
			pSprBigWinShimmer[i].Update();
			pSprBigWinShimmer[i].Draw();
		}
		
		pSprAllWinsMultiplied.Update();
		pSprAllWinsMultiplied.Draw();
		
		pSprRetriggerBackground.Update();
		pSprRetriggerBackground.Draw();
		pSprRetriggerFont.Update();
		pSprRetriggerFont.Draw();
		
		pSprInitialFreeSpinNumber.Update();
		pSprInitialFreeSpinNumber.Draw();
		
		pSprInitialFreeSpinMultiplieNumber.Update();
		pSprInitialFreeSpinMultiplieNumber.Draw();
		
		// Once the intro has played and the queue is empty, frames 7–24 are queued again, followed
		// by a 1000 ms pause. At a rate of 30 the 17 frames take 17*1000/30 ≈ 566.7 ms, so one
		// loop lasts about 1567 ms.
		if(bLoopTouchToStart && pSprClickToStart.ActionsComplete())
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fPX_Per_Frame = 30;
			pSprClickToStart.QueueTileMapAnimation(fTime,7,24,fPX_Per_Frame);
			float fAnimationDurr = (17*1000f)/fPX_Per_Frame;
			fTime = fTime + fAnimationDurr;
			pSprClickToStart.QueueDummyAction(fTime,1f * 1000f);
		}
		
		pSprClickToStart.Update();
		pSprClickToStart.Draw();
		
		pSprCreditsWonBackground.Update();
		pSprCreditsWonBackground.Draw();
		
		pSprCreditsWonFont.Update();
		pSprCreditsWonFont.Draw();
	}
	
	/// <summary>
	/// In the bonus render state only the bonus is drawn. In the paycharts state the slot is drawn
	/// underneath only if drawSlotInPaycharts is set. The layer calls run back to front.
	/// </summary>
	public override void Draw ()
	{
		if(m_eRenderState == RenderStates.SHOWING_BONUS)
		{
			RenderBonusRound();
		}
		else
		{
			if (!drawSlotInPaycharts && (m_eRenderState == RenderStates.SHOWING_PAYCHARTS))
			{
				skittleRenderer.Update();

				highlighter.Update();
			}
			else
			{
				RenderReelPlateLayer();
				
				RenderCaseDenomination();
				
				RenderGameLogoAndInfoBanners();
				
				RenderSlotCaseButtons();
				
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSavedSymbolsLayer();
				RenderSymbolsSecondLayer();
				RenderSymbolOverlayLayer();
				RenderPaylineLayer();
				RenderPaylineOverlayLayer();

				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				RenderSkittles();
				RenderGameOverlay();
			}
			
			if ( m_eRenderState == RenderStates.SHOWING_PAYCHARTS )
			{
				// The current draw region is saved so the paycharts can be confined to
				// helpScreenSubRegion and the region restored afterward.
				PhantomRect r = DrawUtils.GetDrawRegionRect();

				if (useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(helpScreenSubRegion);
				}

				RenderPaycharts();
				
				if (useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(r);
				}
			}
		}
	}

	/// <summary>
	/// Draws the help background, then one of eleven paychart drawables for indices 0–10, then the
	/// three buttons. Any other index shows only the background and buttons.
	/// </summary>
	public override void RenderPaycharts()
	{
		pSprHelpScreenBackground.Update();
		pSprHelpScreenBackground.Draw();
		
		if (m_iCurrentPaychartIndex == 0)
		{
			payglass1Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 1)
		{
			payglass2Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 2)
		{
			payglass3Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 3)
		{
			payglass4Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 4)
		{
			payglass5Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 5)
		{
			payglass6Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 6)
		{
			payglass7Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 7)
		{
			payglass8Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 8)
		{
			payglass9Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 9)
		{
			payglass10Drawable.Draw(paychartDrawRect, null);
		}
		else if (m_iCurrentPaychartIndex == 10)
		{
			payglass11Drawable.Draw(paychartDrawRect, null);
		}
		
		pButtonPrevious.Update();
		pButtonPrevious.Draw();
		
		pButtonNext.Update();
		pButtonNext.Draw();
		
		pButtonReturn.Update();
		pButtonReturn.Draw();
	}

    /// <summary>
    /// Stretches the anticipation animation to 1.22 times its height and anchors it at row 2 of
    /// anticipationReel, shifted by half a symbol height minus one reference pixel: 117.5/720/2 −
    /// 1/720 ≈ 0.0802.
    /// </summary>
    public override void RenderAnticipationTileMap ()
    {
		RenderTransform invert = new RenderTransform();
		invert.yScale = 1.22f;
		
		anticipationAnimatingTileMap.Update();
		PhantomPoint temp = GetSymbolMidPosition(anticipationReel,2);
		temp.y += (GetSymbolHeight()/2f) - 1f/720f;
		anticipationAnimatingTileMap.DrawMid(temp,invert);
    }

    public override void SetCustomGameSettings()
    {
        // The plate height is a fraction of 480 (400/480 ≈ 0.833), while the other sizes use 1280
        // or 720.
        SlotUtilityFunctions.SetCustomClassicReelPlateWidth(960 / 1280f);
        SlotUtilityFunctions.SetCustomClassicReelPlateHeight(400 / 480f);
        SlotUtilityFunctions.SetCustomClassicDistanceBetweenReels(145 / 1280f);
        // Six reels and four rows. The top-left symbol midpoint 277.5/1280 ≈ 0.2168 matches where
        // GetSymbolMidPosition places reel 0 at full scale.
        SlotUtilityFunctions.SetCustomClassicReelCount(6);
        SlotUtilityFunctions.SetCustomClassicRowCount(4);
        SlotUtilityFunctions.SetCustomClassicSymbolHeight(118 / 720f);
        SlotUtilityFunctions.SetCustomClassicSymbolWidth(143 / 1280f);
        
        SlotUtilityFunctions.SetCustomClassicPayboxHeight(115.0f / 720f);
        SlotUtilityFunctions.SetCustomClassicPayboxWidth(127.0f / 1280f);
        
		SlotUtilityFunctions.SetCustomClassicTopLeftSymbolMidposition(new PhantomPoint(277.5f/1280f,88f/720f));

		// Called last so the clip rect is recomputed from all the values set above.
		SlotUtilityFunctions.RecalibrateCustomClassicClipRect();
    }

	/// <summary>
	/// With the default of 0, DoPaylinePayouts evaluates no symbols and no wins are added, so
	/// subclasses return their count of paying symbols.
	/// </summary>
	public virtual int GetNumberOfPayingSymbols()
	{
		return 0;
	}

	/// <summary>
	/// Returns 2 while free spins run or bTestFreeSpins is set, otherwise 1. SetSymbolPayout
	/// multiplies credits by it and GetCombinationPayText shows it when it is not 1.
	/// </summary>
	protected virtual int GetFreeSpinMultiplierForPayout()
	{
		if(m_bDoingFreeSpins || bTestFreeSpins)
		{
			return 2;
		}
		return 1;
	}

	protected virtual int GetAwesomeWildMultiplierForPayout()
	{
		return 1;
	}

	/// <summary>
	/// Picks one of four strings depending on which multipliers differ from 1, listing base pay ×
	/// symbol count × each such multiplier × bet per line = credits won. SetSymbolPayout passes its
	/// product of per-reel symbol counts as numUniquePaylines.
	/// </summary>
	public string GetCombinationPayText(long creditsWon, int numUniquePaylines, int basePayAmount)
	{
		if ((GetFreeSpinMultiplierForPayout() != 1) && (GetAwesomeWildMultiplierForPayout() != 1))
		{
			return ("Combination Pays " + basePayAmount + "x" + numUniquePaylines + "x" + GetAwesomeWildMultiplierForPayout() +
			 "x" + GetFreeSpinMultiplierForPayout() + "x" + PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine) +
			 " = " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
		}
		else if (GetFreeSpinMultiplierForPayout() != 1)
		{
			return ("Combination Pays " + basePayAmount + "x" + numUniquePaylines + "x" + GetFreeSpinMultiplierForPayout() +
			 "x" + PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine) + " = " +
			 PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
		}
		else if (GetAwesomeWildMultiplierForPayout() != 1)
		{
			return ("Combination Pays " + basePayAmount + "x" + numUniquePaylines + "x" + GetAwesomeWildMultiplierForPayout() +
			 "x" + PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine) + " = " +
			 PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
		}

        return ("Combination Pays " + basePayAmount + "x" + numUniquePaylines +
		"x" + PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine) + " = " +
		PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
	}

	/// <summary>
	/// Default highlight for every symbol is the gold frame. Subclasses can return a different
	/// animation per symbol type.
	/// </summary>
	public virtual AnimatingTileMap GetHighlighterAnimForSymbol(int symbolType)
	{
		return pAnimBaseHighlighter;
	}
	
	/// <summary>
	/// Defaults are -1 frames and a rate of 16. Subclasses override them per symbol.
	/// </summary>
	public virtual int GetTotalFramesForSymbolHighlight(int symbol)
	{
		return -1;
	}
	
	public virtual float GetFPSForSymbolHighlight(int symbol)
	{
		return 16f;
	}

	
	
	// FREE SPINS TRANSTION VV Part
	
	public override void InitFreeSpinsTriggered()
	{
		// Sets the machine to its first state and queues the pre-flip pause. With insta spins
		// nothing is queued, so the first state moves on as soon as pSprTimer reports its actions
		// complete.
		base.InitFreeSpinsTriggered ();

		FS_State = FS_Transition_States.Flipping_First_Half;
		
		if (!bInstaSpinsEnabled)
			pSprTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fFreeSpinsTriggeredTime);
	}
	
	public override void UpdateFreeSpinsTriggeredState ()
	{
	// Called each frame. Each branch waits for a sprite's queued actions to finish, then queues
	// the next animations and advances FS_State by one.
	float fTime  = PhantomUtil.PhantomGetTimeMS();
			if(FS_State == FS_Transition_States.Flipping_First_Half)
			{
				if(pSprTimer.ActionsComplete())
				{
					if (!bInstaSpinsEnabled)
					{
						// First half of the flip: the scale goes 1→0.8 over 250 ms, then the
						// x-scale 1→0 over 500 ms. The 1 ms dummy queued at +750 ms makes the next
						// state wait until the reels are edge-on.
						pControlSprite.QueueScale(fTime,1f,0.8f,250f);
						fTime = fTime + 250f;
						pControlSprite.QueueXScale(fTime,1f,0f,500f);
						fTime = fTime + 500f;
						pSprTimer.QueueDummyAction(fTime,1f);
					}
					FS_State = FS_Transition_States.Flipping_Second_Half;
				}
			}
			else if (FS_State == FS_Transition_States.Flipping_Second_Half)
			{
				if(pSprTimer.ActionsComplete())
				{
					// Runs while the x-scale is 0, so swapping the live reels for free-spin reels
					// is hidden. The current reels are saved before the free-spin reel
					// probabilities and symbol set replace them.
					GetFreeSpinIntroMusic().Loop();
					SetAllSymbolsState(SymbolStates.IDLE);
					ClearWinningLines();
					SetSavedReels();
					InitFreeSpinReelProbs();
					
					m_bDoingFreeSpins = true;
					// Fade lengths of 0 make the clamped alpha jump to its end value once any time
					// has passed, so the swap is instant.
					SetSavedReelsToFadeOut(0f);
					SetReelsToFadeIn(0f);
					
					ChangeReelStripSymbols(FREE_SPIN_SYMBOL_SET);

					if (!bInstaSpinsEnabled)
					{
						// Second half: the x-scale goes 0→1 over 500 ms, then the scale 0.8→1 over
						// 250 ms. fTime ends 750 ms ahead, so the award animation starts once the
						// reels are back at full size.
						pControlSprite.QueueXScale(fTime,0f,1f,500f);
						fTime = fTime + 500f;
						pControlSprite.QueueScale(fTime,0.8f,1f,250f);
						fTime = fTime + 250f;
					}
					FS_State = FS_Transition_States.PlayFSAwarded;
					
					if (!bInstaSpinsEnabled)
						PlayFreeSpinsAwarded(fTime);
				}
			} 
			else if (FS_State == FS_Transition_States.PlayFSAwarded)
			{
				// Waits for the award tile animation queued by PlayFreeSpinsAwarded to finish.
				if(pSprAllWinsMultiplied.ActionsComplete())
				{
					FS_State = FS_Transition_States.PlayTouchToStart;
					if (!bInstaSpinsEnabled)
						PlayTouchToStartAnimation(fTime);
				}
			}
			else if (FS_State == FS_Transition_States.PlayTouchToStart)
			{
				// Waits for the 800 ms dummy on the transition timer. Insta spins skip
				// WaitingForClick and go straight to the backwards step.
				if(pSprFreeSpinTransitionTimer.ActionsComplete())
				{
					FS_State = FS_Transition_States.WaitingForClick;
					if (bInstaSpinsEnabled)
						FS_State = FS_Transition_States.PlayBackwardsAnimations;
				}
			}
			else if (FS_State == FS_Transition_States.WaitingForClick)
			{
				// Stays in WaitingForClick until the primary button is released. The award and
				// touch-to-start sequences are then played in reverse from the same time.
				if(Input.GetMouseButtonUp(0))
				{
					FS_State = FS_Transition_States.PlayBackwardsAnimations;
					PlayFreeSpinsAwardedBackwards(fTime);
					PlayTouchToStartAnimationBackwards(fTime);
					
					GetFreeSpinClickSound().Play();
				}
			}			
			else if (FS_State == FS_Transition_States.PlayBackwardsAnimations)
			{
				// Both reversed sequences must have finished before END.
				if(pSprClickToStart.ActionsComplete() && pSprAllWinsMultiplied.ActionsComplete() )
				{
					FS_State = FS_Transition_States.END;
				}
			}
			else if(FS_State == FS_Transition_States.END)
			{
				// END waits until the time since m_fStateUpdateTimer exceeds the newest bonus
				// entry's fTimeToShowTriggered. It then enters payout display, swaps the intro
				// music for the free-spin music with a 500 ms fade, broadcasts the start event and
				// resets both timers to now.
				if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer  > m_CurrentBonusStack.Last().fTimeToShowTriggered)
				{
					m_eGameState = GameStates.SHOWING_PAYOUTS;
					StartFreeSpinMusic();
					GetFreeSpinIntroMusic().SetFadeOut(500f);
					m_bDoingFreeSpins = true;
					SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
	
					m_bShownAllWinningPaylines = true;
					m_fStateUpdateTimer = fTime;
					m_fCreditPaidOutTimer = fTime;
				}
			}
	}
	/// <summary>
	/// Shows the award panel at once, plays tiles 0–13 at 30, which takes 13*1000/30 ≈ 433.3 ms,
	/// and then fades in the spin count and the multiplier digit over 25 ms.
	/// </summary>
	public void PlayFreeSpinsAwarded(float fTime)
	{
		float fPX_Per_Frame = 30;
		
		pSprAllWinsMultiplied.SetCurrentTile(0);
		pSprAllWinsMultiplied.QueueFade(fTime, 0f, 1f, 0f);
		pSprAllWinsMultiplied.QueueTileMapAnimation(fTime,0,13,fPX_Per_Frame);
		
		float fAnimationDurr = (13*1000f)/fPX_Per_Frame;
		fTime = fTime + fAnimationDurr;
		
		pSprInitialFreeSpinNumber.SetText(m_iNumberOfFreeSpins.ToString());
		
        // The multiplier digit is the fixed text "2".
        pSprInitialFreeSpinMultiplieNumber.SetText("2");
		pSprInitialFreeSpinNumber.QueueFade(fTime,0f,1f,25);
		pSprInitialFreeSpinMultiplieNumber.QueueFade(fTime,0f,1f,25);
	}
	/// <summary>
	/// Plays tiles 0–24 at 30 and records their length, 24*1000/30 = 800 ms, on the transition
	/// timer. Setting bLoopTouchToStart lets RenderGameOverlay keep cycling the tail of the
	/// animation afterward.
	/// </summary>
	public void PlayTouchToStartAnimation(float fTime)
	{
		float fPX_Per_Frame = 30;
		pSprClickToStart.SetCurrentTile(0);
		pSprClickToStart.SetFadeLevel(1f);
		pSprClickToStart.QueueTileMapAnimation(fTime,0,24,fPX_Per_Frame);
		
		float fAnimationDurr = (24*1000f)/fPX_Per_Frame;
		pSprFreeSpinTransitionTimer.QueueDummyAction(fTime,fAnimationDurr);
		
		bLoopTouchToStart = true;
	}

	/// <summary>
	/// Reverses the award tiles from the given time, fades the numbers out over 25 ms, and fades
	/// the panel out once the 433.3 ms reverse ends.
	/// </summary>
	public void PlayFreeSpinsAwardedBackwards(float fTime)
	{
		float fPX_Per_Frame = 30;
		pSprAllWinsMultiplied.QueueBackwardsTileMapAnimation(fTime,0,13,fPX_Per_Frame);
		pSprInitialFreeSpinNumber.QueueFade(fTime,1f,0f,25);
		pSprInitialFreeSpinMultiplieNumber.QueueFade(fTime,1f,0f,25);
		float fAnimationDurr = (13*1000f)/fPX_Per_Frame;

		fTime = fTime + fAnimationDurr;
		pSprAllWinsMultiplied.QueueFade(fTime, 1f, 0f, 25f);
	}
	
	public void PlayTouchToStartAnimationBackwards(float fTime)
	{
		// Clearing the queue and the loop flag first stops a pending loop cycle from being queued
		// again by RenderGameOverlay.
		pSprClickToStart.ClearActionsQueue();
		bLoopTouchToStart = false;
		
		float fPX_Per_Frame = 30;
		// Reverses tiles 0–7, which takes 7*1000/30 ≈ 233.3 ms, then fades the prompt out over 25
		// ms.
		pSprClickToStart.QueueBackwardsTileMapAnimation(fTime,0,7,fPX_Per_Frame);
		
		float fAnimationDurr = (7*1000f)/fPX_Per_Frame;
		fTime = fTime + fAnimationDurr;
		pSprClickToStart.QueueFade(fTime,1f,0f,25f);
		
	}
	

	public override void InitBonus()
	{
		// The base setup runs first. fTime is then the start of a timeline whose steps are queued
		// at fixed offsets.
		base.InitBonus ();
		
		float fTime  = PhantomUtil.PhantomGetTimeMS();
		// Exit timeline: the panel appears and its tiles play. After 1000 ms the win amount fades
		// in, it fades out at 4750 ms, the tiles reverse at 5000 ms and the panel hides at 6000
		// ms, when the pSprTimer dummy lets UpdateBonus start the flip.
		if(GetCurrentBonusID() == AWESOME_REELS_TRANSITION_OUT)
		{
			if (!bInstaSpinsEnabled)
			{
				ResetExpandedSymbols();
				StopFreeSpinMusic();
				GetFreeSpinOutroMusic().Play();
				
				pSprCreditsWonBackground.QueueFade(fTime,0f,1f,0f);
				// By the frames*1000/rate formula used elsewhere, 15 tiles at 16 take 937.5 ms,
				// inside the 1000 ms step.
				pSprCreditsWonBackground.QueueTileMapAnimation(fTime,0,15,16f);
				fTime = fTime + 1000f;
				pSprCreditsWonFont.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount,m_eCurrentDenomination,m_bShowAsCash,false,m_iBetPerLine < 100,m_iBetPerLine));
				pSprCreditsWonFont.QueueFade(fTime,0f,1f,250f);
				fTime = fTime + 3750;
				pSprCreditsWonFont.QueueFade(fTime,1f,0f,250f);
				fTime = fTime + 250f;
				pSprCreditsWonBackground.QueueBackwardsTileMapAnimation(fTime,0,15,16f);
				fTime = fTime + 1000f;
				pSprCreditsWonBackground.QueueFade(fTime,1f,0f,0f);
			
				pSprTimer.QueueDummyAction(fTime,1f);
			}
			FS_State = FS_Transition_States.Flipping_First_Half;
		}
		else if(GetCurrentBonusID() == AWESOME_REELS_RETRIGGER)
		{
			int iFreeSpinTriggerAmount = 0;
			// Spins added by consecutive reels with the bonus symbol: 3→7, 4→15, 5→50, 6→100. Any
			// other count adds 0.
			switch(iAdjacentBonusSymbolCounter)
			{
				case 3:
					iFreeSpinTriggerAmount = 7;
					break;
				case 4:
					iFreeSpinTriggerAmount = 15;
					break;
				case 5:
					iFreeSpinTriggerAmount = 50;
					break;
				case 6:
					iFreeSpinTriggerAmount = 100;
					break;
				default:
					break;
			}
 
			AdjustNumberOfFreeSpins(iFreeSpinTriggerAmount, true);
			
			if (!bInstaSpinsEnabled)
			{
				GetRetriggerSound().Play();
				pSprRetriggerBackground.SetFadeLevel(1f);
				// Retrigger timeline: the background tiles play for 868 ms, the count fades in
				// over 500 ms, fades out from 2368 ms, the tiles reverse from 2868 ms, and the
				// panel hides at 3736 ms, where the pSprTimer dummy ends the bonus.
				pSprRetriggerBackground.QueueTileMapAnimation(fTime,0,13,16f);
				fTime = fTime + 868f;
				pSprRetriggerFont.SetText(iFreeSpinTriggerAmount.ToString());
				pSprRetriggerFont.QueueFade(fTime,0f,1f,500f);
				fTime = fTime + 1500f;
				pSprRetriggerFont.QueueFade(fTime,1f,0f,500f);
				fTime = fTime + 500f;
				pSprRetriggerBackground.QueueBackwardsTileMapAnimation(fTime,0,13,16f);
				fTime = fTime + 868f;
				pSprRetriggerBackground.QueueFade(fTime,1f,0f,0f);
				
				pSprTimer.QueueDummyAction(fTime,1f);
			}
		}
	}
	
	/// <summary>
	/// Both bonuses move on only when pSprTimer has no pending actions. The exit bonus then steps
	/// through the first flip half, the second flip half and END, and END calls CheckPayoutStatus
	/// on each later frame.
	/// </summary>
	public override void UpdateBonus()
	{
		base.UpdateBonus();

		float fTime  = PhantomUtil.PhantomGetTimeMS();
		if(GetCurrentBonusID() == AWESOME_REELS_TRANSITION_OUT)
		{
			if(pSprTimer.ActionsComplete())
			{
				if(FS_State == FS_Transition_States.Flipping_First_Half)
				{
					if (!bInstaSpinsEnabled)
					{
						pControlSprite.QueueScale(fTime,1f,0.8f,250f);
						fTime = fTime + 250f;
						pControlSprite.QueueXScale(fTime,1f,0f,500f);
						fTime = fTime + 500f;
						pSprTimer.QueueDummyAction(fTime,1f);
					}
					FS_State = FS_Transition_States.Flipping_Second_Half;
				}
				else if (FS_State == FS_Transition_States.Flipping_Second_Half)
				{
					// Runs while the reels are edge-on. The saved base-game reels are restored and
					// faded in, the free-spin reels are faded out, and the normal symbol set is
					// put back.
					SetAllSymbolsState(SymbolStates.IDLE);
					RestoreSavedReels();
					
					m_bDoingFreeSpins = false;
					SetSavedReelsToFadeIn(0f);
					SetReelsToFadeOut(0f);
					ChangeReelStripSymbols(NORMAL_SYMBOL_SET);

					if (!bInstaSpinsEnabled)
					{
						pControlSprite.QueueXScale(fTime,0f,1f,500f);
						fTime = fTime + 500f;
						pControlSprite.QueueScale(fTime,0.8f,1f,250f);
						fTime = fTime + 250f;
					}

					FS_State = FS_Transition_States.END;

					// Queues the 1 ms dummy at the end of the unfolding, so END waits until the
					// flip has finished.
					if (!bInstaSpinsEnabled)
						pSprTimer.QueueDummyAction(fTime,1f);
				}		
				else if (FS_State == FS_Transition_States.END)
				{
					CheckPayoutStatus();
				}
			}	
		}
		else if(GetCurrentBonusID() == AWESOME_REELS_RETRIGGER)
		{
			if(pSprTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
	}

    /// <summary>
    /// Enters the transition-out state, clears free-spin variables and win lines, and stamps
    /// m_fStateUpdateTimer for timing.
    /// </summary>
    public override void TransitionOutOfFreeSpins()
    {
        m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
        ResetFreeSpinSpecificVariables();
		ClearWinningLines();
        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
    }

	/// <summary>
	/// These sound hooks return null by default. The free-spin and retrigger paths call Loop, Play
	/// or SetFadeOut on the result without a null check, so a subclass that reaches them returns a
	/// sample.
	/// </summary>
	public virtual PhantomSample GetFreeSpinIntroMusic()
	{
		return null;
	}

	public virtual PhantomSample GetFreeSpinOutroMusic()
	{
		return null;
	}
	
	public virtual PhantomSample GetFreeSpinClickSound()
	{
		return null;
	}
	
	public virtual PhantomSample GetRetriggerSound()
	{
		return null;
	}
	
	/// <summary>
	/// Empty hook, called at the start of the exit sequence when insta spins are off.
	/// </summary>
	public virtual void ResetExpandedSymbols()
	{
	
	}
	
	//Collaspable Reel Stuff VV 
	
	public void InitCollaspableReelsStuff()
	{
		// The control sprite is built from the gold-frame tile map but is only used as a transform
		// source. Its midpoint matches the reel frame's.
		pControlSprite = new PhantomSprite(pTilemapBaseHighlighter);
		pControlSprite.SetMidPositionXY(0.5f, 0.36842105f);
		
	}
	
	public PhantomRect GetReel1Row0SymbolRect()
	{
		// Reference rects for row 0 of the first two reels. Their x difference, 145/1280, is the
		// reel spacing used by GetSymbolMidPosition.
		return new PhantomRect((206f)/1280f,29f/720f,143f/1280f,118f/720f);
	}
	
	public PhantomRect GetReel2Row0SymbolRect()
	{
		return new PhantomRect((351f)/1280f, 29f/720f, 143f/1280f, 118f/720f);
	}
	
	public float GetSymbolHeight()
	{
		// 117.5/720 ≈ 0.1632, the row spacing before scaling.
		return (117.5f/720f);
	}
	
	public float GetSymbolWidth()
	{
		return (143f/1280f);
	}
	/// <summary>
	/// Cached by UpdateScales. GetReelsAreaClipRect reads these values, so it reflects the scales
	/// from the most recent GetSymbolMidPosition call.
	/// </summary>
	private float currentXScale = 1f;
	private float currentYScale = 1f;
	private float currentGlobalScale = 1f;
	public void UpdateScales()
	{
		pControlSprite.Update();
		currentXScale = pControlSprite.GetXScale();
		currentYScale = pControlSprite.GetYScale();
		currentGlobalScale = pControlSprite.GetScale();
	}
	
	public PhantomPoint GetSymbolMidPosition(int reel, int row)
	{
		// Refreshes the cached scales so the position matches this frame's flip.
		UpdateScales();
		
		PhantomRect rowAndReel1 = GetReel1Row0SymbolRect();
		PhantomRect rowAndReel2 = GetReel2Row0SymbolRect();
		
		float controlMidpointX = pControlSprite.GetMidPosition().x;
		float controlMidpointY = pControlSprite.GetMidPosition().y;
		
		// Reels 0–5 and rows 0–5 are centered on 2.5. At full scale reel 0 is at 0.5 − 2.5 ×
		// 0.1133 ≈ 0.2168, and row 1 is at 0.3684 − 1.5 × 0.1632 − 0.0028 ≈ 0.1209.
		float middleReel = 2.5f;
		float middleRow = 2.5f;
		
		float startXPosition = rowAndReel1.x;
		float secondSymbolX = rowAndReel2.x;
		
		float xDistanceBetweenReels = (secondSymbolX - startXPosition);
		// Spacing shrinks with the x-scale, so at an x-scale of 0 every reel collapses onto the
		// control midpoint.
		xDistanceBetweenReels = xDistanceBetweenReels * currentXScale * currentGlobalScale;
		
		float heightOfSymbol = GetSymbolHeight() * currentYScale * currentGlobalScale;
		
		float positionXFromCenter = controlMidpointX + ((reel - middleReel) * xDistanceBetweenReels);
		float middleRowAdjuster = -0.5f/180f;
		float positionYFromCenter = controlMidpointY + (((row - middleRow) * heightOfSymbol) + middleRowAdjuster);
		
		return new PhantomPoint(positionXFromCenter,positionYFromCenter);
	}
	
	public virtual PhantomRect GetReelsAreaClipRect()
	{
		// Centered on the control midpoint with the same −0.5/180 row offset, sized 870/1280 ≈
		// 0.680 by 471/720 ≈ 0.654 times the cached scales, so the clip narrows during the flip.
		PhantomRect rect = PhantomUtil.CreateRectFromCenterCoord(pControlSprite.GetMidPosition().x,pControlSprite.GetMidPosition().y+(-0.5f/180f),reelWidth *currentXScale * currentGlobalScale,reelHeight*currentYScale * currentGlobalScale);
		return rect;
	}
	
	protected float reelWidth = 870f/1280f;
	protected float reelHeight = 471f/720f;
	
	/// <summary>
	/// Two passes over all six rows of each reel. The first draws symbols and animations that are
	/// not on the second layer. The second draws the second-layer ones so they stack on top of the
	/// first pass.
	/// </summary>
	public override void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
	{
		int reel = 0;
		int row = 0;
		float symbolPositionX = 0;
		float symbolPositionY = 0;

		RenderTransform drawTransform = new RenderTransform();
		if(pControlSprite != null)
		{
			pControlSprite.Update();
			drawTransform.xScale = pControlSprite.GetXScale();
			drawTransform.yScale = pControlSprite.GetYScale();
			drawTransform.globalScale = pControlSprite.GetScale();
		}
		
		for (reel = 0; reel < m_iNumberOfReels; ++reel)
		{
			for (row = 0; row < 6; ++row)
			{
				// Reels whose fade state casts to 0 and invisible symbols are skipped.
				if (((int)slotReels[reel].iFadeState != 0) && (slotReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE))
				{

					if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
					{
						// Alpha is the elapsed fraction of the fade, clamped to 0–1 below. For
						// example, 250 ms into a 500 ms fade-in gives 0.5, and a fade-out at the
						// same point gives 0.5 as well.
						drawTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
					}
					else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						drawTransform.color.a = 1f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
					}
					else
					{
						drawTransform.color.a = 1f;
					}

					if (drawTransform.color.a > 1f)
						drawTransform.color.a = 1f;
					else if (drawTransform.color.a < 0f)
						drawTransform.color.a = 0f;
					
					PhantomPoint p = GetSymbolMidPosition(reel,row);
					symbolPositionX = p.x;
					// fCurrentYOffset moves the symbol along the reel while it spins.
					symbolPositionY = p.y + slotReels[reel].fCurrentYOffset;
			
					// Only rows 1 through GetSlotRowCount (1–4 with four rows) can show an
					// animation. Other rows and idle symbols take the static branch.
					if ((slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) && (row >= 1) && (row <= (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))))
					{
						if(!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
						{
							RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
						}
					}
					else if(!RenderSymbolOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
					{
						// Static symbols are clipped to the reel window, which also hides the
						// off-screen rows 0 and 5.
						DrawUtils.SetClipRect(GetReelsAreaClipRect());
						animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(symbolPositionX, symbolPositionY, false,drawTransform);
	
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
		for (reel = 0; reel < m_iNumberOfReels; ++reel)
		{
			for (row = 0; row < 6; ++row)
			{
				if (((int)slotReels[reel].iFadeState != 0) && (slotReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE))
				{
					if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
					{
						drawTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
					}
					else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						drawTransform.color.a = 1f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
					}
					else
					{
						drawTransform.color.a = 1f;
					}

					if (drawTransform.color.a > 1f)
						drawTransform.color.a = 1f;
					else if (drawTransform.color.a < 0f)
						drawTransform.color.a = 0f;
					
					PhantomPoint p = GetSymbolMidPosition(reel,row);
					symbolPositionX = p.x;
					symbolPositionY = p.y + slotReels[reel].fCurrentYOffset;
					if ((slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) && (row >= 1) && (row <= (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))))
					{
						if(SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
						{
							RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
						}
					}
					else if(RenderSymbolOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
					{
						// Fixed to true, so second-layer static symbols are clipped like the first
						// pass.
						bool clipSymbols=true;
						
						if(clipSymbols)
						DrawUtils.SetClipRect(GetReelsAreaClipRect());
						
						// With four rows this admits rows 0–5, which is every row of the loop.
						if ((row >= 0) && (row <= (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1)))
						{
							animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(symbolPositionX, symbolPositionY, false,drawTransform);	
						}
						
						if(clipSymbols)
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}

	}

	public override void RenderSymbolAnimation(int symbolType, int reel, int row)
	{
		// Uses the same control-sprite scales and fade alpha as the reel's static symbols, so
		// animations flip and fade with them. The true argument marks the draw as animated.
		RenderTransform drawTransform = new RenderTransform();
		if(pControlSprite != null)
		{
			pControlSprite.Update();
			drawTransform.xScale = pControlSprite.GetXScale();
			drawTransform.yScale = pControlSprite.GetYScale();
			drawTransform.globalScale = pControlSprite.GetScale();
		}
		if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
		{
			drawTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
		}
		else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
		{
			drawTransform.color.a = 1f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
		}
		else
		{
			drawTransform.color.a = 1f;
		}

		if (drawTransform.color.a > 1f)
		{
			drawTransform.color.a = 1f;
		}
		else if (drawTransform.color.a < 0f)
		{
			drawTransform.color.a = 0f;
		}
					
		PhantomPoint p = GetSymbolMidPosition(reel,row);
		float symbolPositionX = p.x;
		float symbolPositionY = p.y + slotReels[reel].fCurrentYOffset;
		
		animatingSymbols[symbolType].DrawMid(symbolPositionX, symbolPositionY,true,drawTransform);
	}
	
	/// <summary>
	/// Draws only animating symbols in rows 1 through GetSlotRowCount that belong on the second
	/// layer, each clipped to the reel window.
	/// </summary>
	public override void RenderSymbolsSecondLayer()
	{
		int reel = 0;
		int row = 0;

		RenderTransform drawTransform = new RenderTransform();
		if(pControlSprite != null)
		{
			pControlSprite.Update();
			drawTransform.xScale = pControlSprite.GetXScale();
			drawTransform.yScale = pControlSprite.GetYScale();
			drawTransform.globalScale = pControlSprite.GetScale();
		}
		
		// only symbol animations are drawn on the second layer
		for (reel = 0; reel < m_iNumberOfReels; ++reel)
		{
			for (row = 0; row < 6; ++row)
			{
				if (((int)slotReels[reel].iFadeState != 0) && (slotReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE))
				{
					if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
					{
						drawTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
					}
					else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						drawTransform.color.a = 1f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
					}
					else
					{
						drawTransform.color.a = 1f;
					}

					if (drawTransform.color.a > 1f)
						drawTransform.color.a = 1f;
					else if (drawTransform.color.a < 0f)
						drawTransform.color.a = 0f;

					if ((slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) && (row >= 1) && (row <= (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))))
					{
						DrawUtils.SetClipRect(GetReelsAreaClipRect());
						
						if(SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
						{
							RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
						}
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Draws the saved reels at the same positions as the live reels. During a swap the saved set
	/// fades one way while the live set fades the other. Static saved symbols use
	/// DrawMidWithAnimationOverride.
	/// </summary>
	public override void RenderSavedSymbolsLayer()
	{
		int reel = 0;
		int row = 0;
		float symbolPositionX = 0;
		float symbolPositionY = 0;
		
		RenderTransform drawTransform = new RenderTransform();
		if(pControlSprite != null)
		{
			pControlSprite.Update();
			drawTransform.xScale = pControlSprite.GetXScale();
			drawTransform.yScale = pControlSprite.GetYScale();
			drawTransform.globalScale = pControlSprite.GetScale();
		}
		for (reel = 0; reel < m_iNumberOfReels; ++reel)
		{
			for (row = 0; row < 6; ++row)
			{
				if (((int)m_SavedReels[reel].iFadeState != 0) && (m_SavedReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE))
				{ 
					if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_IN)
					{
						drawTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength;
					}
					else if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						drawTransform.color.a = 1f - ((PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength);
					}
					else
					{
						drawTransform.color.a = 1f;
					}
					
					if (drawTransform.color.a > 1f)
						drawTransform.color.a = 1f;
					else if (drawTransform.color.a < 0f)
						drawTransform.color.a = 0f;

					PhantomPoint p = GetSymbolMidPosition(reel,row);
					symbolPositionX = p.x;
					symbolPositionY = p.y + m_SavedReels[reel].fCurrentYOffset;
					
					if ((m_SavedReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) && (row >= 1) && (row <= (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))))
					{
						RenderSymbolAnimation(m_SavedReels[reel].slotSymbolTypes[row], reel, row);
					}
					else
					{
						DrawUtils.SetClipRect(GetReelsAreaClipRect());
						animatingSymbols[m_SavedReels[reel].slotSymbolTypes[row]].DrawMidWithAnimationOverride(symbolPositionX, symbolPositionY, false, drawTransform);

						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
		// Second pass redraws saved symbols marked for the second layer, so they stack on top of
		// the first pass.
		for (reel = 0; reel < m_iNumberOfReels; ++reel)
		{
			for (row = 0; row < 6; ++row)
			{
				if (RenderSymbolOnSecondLayer(m_SavedReels[reel].slotSymbolTypes[row]))
				{
					if (((int)m_SavedReels[reel].iFadeState != 0) && (m_SavedReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE))
					{ 
						if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_IN)
						{
							drawTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength;
						}
						else if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
						{
							drawTransform.color.a = 1f - ((PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength);
						}
						else
						{
							drawTransform.color.a = 1f;
						}
						
						if (drawTransform.color.a > 1f)
							drawTransform.color.a = 1f;
						else if (drawTransform.color.a < 0f)
							drawTransform.color.a = 0f;
						
						PhantomPoint p = GetSymbolMidPosition(reel,row);
						symbolPositionX = p.x;
						symbolPositionY = p.y + m_SavedReels[reel].fCurrentYOffset;
						
						if ((m_SavedReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) && (row >= 1) && (row <= (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))))
						{
							RenderSymbolAnimation(m_SavedReels[reel].slotSymbolTypes[row], reel, row);
						}
						else
						{
							DrawUtils.SetClipRect(GetReelsAreaClipRect());
							animatingSymbols[m_SavedReels[reel].slotSymbolTypes[row]].DrawMidWithAnimationOverride(symbolPositionX, symbolPositionY, false, drawTransform);
							DrawUtils.UnSetClipRect();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds an empty highlight list for every winning line that exists before symbol payouts run.
	/// Each new win then appends its list in the same order that AddWinningLine appends the line,
	/// so the index of each line and its list stay the same.
	/// </summary>
	public override void DoPaylinePayouts()
	{
		int i;
		for(i=0; i<currentWinningLines.Size(); i++)
		{
			PhantomArrayList<PhantomSprite> temp = new PhantomArrayList<PhantomSprite>();
			pMasterList.Add(temp);
		}
		for (int iSymbol = 0; iSymbol < GetNumberOfPayingSymbols(); ++iSymbol)
		{
			SetSymbolPayout(iSymbol);
		}
	}
	
	public void SetSymbolPayout(int iSymbol)
	{
		// A symbol pays when it appears on consecutive reels from reel 0. The count stops at the
		// first reel without it, and the pay table column is that count − 1.
		WinningLineInfo winProps = new WinningLineInfo();

		int iNumberOfReels = 0, i;
	
		long iPayout = 0;
		int[] iNumberOfReelsWithSymbol = new int[m_iNumberOfReels];
		
		for (i = 0; i < m_iNumberOfReels; ++i)
		{
			if (GetNumberOfSymbolsOnReel(i, iSymbol, true) > 0)
				++iNumberOfReels;
			else
				break;
		}
		
		if ((iNumberOfReels > 0) && (symbolPays[iSymbol, iNumberOfReels - 1] > 0))
		{
			for (i = 0; i < iNumberOfReels; ++i)
			{
				iNumberOfReelsWithSymbol[i] = GetNumberOfSymbolsOnReel(i, iSymbol, true);
			}

			// Ways are the product of per-reel counts. For example, counts 2, 1 and 3 on reels 0–2
			// with none on reel 3 give 6 ways and pay column 2. A pay of 5 at a bet of 10 per line
			// gives 300, and 600 in free spins.
			int iSymCount = iNumberOfReelsWithSymbol[0];

			for (i = 1; i < iNumberOfReels; ++i)
			{
				iSymCount *= iNumberOfReelsWithSymbol[i];
			}
			
			int iPayoutAmountByNumberOfReels = symbolPays[iSymbol, iNumberOfReels - 1];
			iPayout = (iPayoutAmountByNumberOfReels * iSymCount) * m_iBetPerLine;

			if (iPayout > 0)
			{
				winProps.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				winProps.paylineIndex = iSymbol;
				
				// The credits are scaled by the free-spin multiplier, the wild multiplier and
				// m_iPowerMultiplier.
				winProps.creditsWon = iPayout * GetFreeSpinMultiplierForPayout() * GetAwesomeWildMultiplierForPayout() * m_iPowerMultiplier;
				winProps.text = GetCombinationPayText(winProps.creditsWon, iSymCount, iPayoutAmountByNumberOfReels);
				
				// The paybox color has alpha 0.
				winProps.payboxColor = new PhantomColor(1f, 1f, 1f, 0f);
				winProps.AddWinningSymbol(iSymbol);
				winProps.winningSymbolCount = iNumberOfReels;

				PhantomArrayList<PhantomSprite> tempArray = new PhantomArrayList<PhantomSprite>();
				// add symbols of interest
				for (i = 0; i < m_iNumberOfReels; ++i)
				{
					// Scans rows 1–4 of each reel for the symbol or a wild, adding a highlight for
					// each match. The first reel with no match ends the scan.
					bool breakLoopFlag = true;
					
					for (int row = 1; row < 5; ++row)
					{
						if(GetSymbolImageIndex(i,row) == iSymbol ||
							GetSymbolImageIndex(i,row) == GetWildSymbol() ||
							SymbolIsWild(GetSymbolImageIndex(i,row)))
						{
							winProps.AddSymbolOfInterest(i, row);
							
							int symbol = GetSymbolImageIndex(i,row);
							
							PhantomSprite temp = new PhantomSprite(GetHighlighterAnimForSymbol(symbol));
							
							// Highlights use the fixed layout position from SlotUtilityFunctions,
							// not the control-sprite position, and are scaled to 0.93.
							temp.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i,row,m_eSlotType));
							temp.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
							temp.SetScale(0.93f);
							
							tempArray.Add(temp);
							
							breakLoopFlag = false;
						}
					}
					if(breakLoopFlag)
					{
						break;
					}
				}

				// One sprite list is appended per winning symbol, and
				// TORVOVANAnywayPayPaylineRenderer looks it up by winning line index. That only
				// lines up if pMasterList held no earlier entries when payouts began.
				pMasterList.Add(tempArray);
				
				// Ranks stay -1 unless a subclass sets iSymbolRank.
				int iRank = iSymbolRank[iSymbol];
				SlotEventDispatcher.Broadcast(new SlotEventLinePay(iRank, winProps.winningSymbolCount, m_bDoingFreeSpins));
				
				AddWinningLine(winProps);
			}
		}
	}
	
	/// <summary>
	/// Writes one pay per number of consecutive reels, up to m_iNumberOfReels columns. symbolPays
	/// is allocated in Start, so this must be called after Start.
	/// </summary>
	public void AddSymbolPay(int symbol, int pay1, int pay2, int pay3, int pay4, int pay5, int pay6)
	{
		if (m_iNumberOfReels > 0)
		{
			symbolPays[symbol, 0] = pay1;
		}
		if (m_iNumberOfReels > 1)
		{
			symbolPays[symbol, 1] = pay2;
		}
		if (m_iNumberOfReels > 2)
		{
			symbolPays[symbol, 2] = pay3;
		}
		if (m_iNumberOfReels > 3)
		{
			symbolPays[symbol, 3] = pay4;
		}
		if (m_iNumberOfReels > 4)
		{
			symbolPays[symbol, 4] = pay5;
		}
		if (m_iNumberOfReels > 5)
		{
			symbolPays[symbol, 5] = pay6;
		}
	}
	
	public override void ClearWinningLines()
	{
		base.ClearWinningLines();
		// Keeps pMasterList empty whenever the line list is, so indices restart together.
		pMasterList.Clear();
	}
	
	/// <summary>
	/// Counts consecutive reels from reel 0 that show the bonus symbol. For example, reels 0–2 with
	/// it and reel 3 without gives 3, which the retrigger turns into 7 spins.
	/// </summary>
	public void FindNumberOfBonusTrigs()
	{
		int reel = 0;
		iAdjacentBonusSymbolCounter = 0;

		for (reel = 0; reel < m_iNumberOfReels; ++reel)
		{
			if (GetNumberOfSymbolsOnReel(reel,GetBonusSymbol(), false) > 0)
			{
				iAdjacentBonusSymbolCounter++;
			}
			else
			{
				break;
			}
		}
	}
	/// <summary>
	/// Copies the control sprite's scales and midpoint onto the given sprite, then advances it, so
	/// that sprite follows the flip.
	/// </summary>
	public void CustomUpdate(PhantomSprite pSprite)
	{
		pSprite.SetXScale(pControlSprite.GetXScale());
		pSprite.SetYScale(pControlSprite.GetYScale());
		pSprite.SetScale(pControlSprite.GetScale());
		pSprite.SetMidPosition(pControlSprite.GetMidPosition());
		pSprite.Update();
	}
	
	public virtual void ChangeReelStripSymbols(int symbolType)
	{
	}
	
	public override float GetTransitionOutOfFreeSpinsDuration()
	{
		// Returns 0 ms for the transition out of free spins.
		return 0f;
	}
	
	private int GetRandomMultiplierSymbol()
	{
		int multiplierSymbol = -1;
		return multiplierSymbol;
	}

// Big Wins
public override void BigWinHelperMethod()
{
    // Super is checked first, so a win meeting both thresholds gets the super banner. For example,
    // with 1 credit per line on 50 lines, big starts at 75 × 50 = 3750 and super at 250 × 50 =
    // 12500.
    bool bBigWin = false;
    // play the big win animation, if necessary
    if (GetTotalWinAmount() >= (GetSuperBigWinThreshold() * m_iBetPerLine * m_iPaylinesBetCount))
    {
        m_iBigWinTracker = BIG_WIN_SUPER;
        bBigWin = true;
    }
	else if (GetTotalWinAmount() >= (GetBigWinThreshold() * m_iBetPerLine * m_iPaylinesBetCount))
    {
        m_iBigWinTracker = BIG_WIN_STANDARD;
        bBigWin = true;
    }

    // The banner only plays when one of the thresholds above is met on this call.
    if (bBigWin)
    {
        // Starts the banner, records that a big win is showing, plays the sound when the hook
        // returns one, and stamps bigWinTimer for the base class.
        PlayBigWinAnimation();
        bShowingBigWin = true;
        bigWinSound = GetBigWinSound();
        if (bigWinSound != null)
        {
            bigWinSound.Play();
        }
        bigWinTimer = PhantomUtil.PhantomGetTimeMS();
        bigWinSoundDone = false;
    }
}

	public virtual void PlayBigWinAnimation()
	{
		// Timeline from now: the banner fades in over 250 ms, the shimmer starts at 250 ms, a
		// second shimmer pass starts 1000 ms before the sound ends, and both fade out as the sound
		// ends. For the standard banner (8371 ms) that is at 7621 ms and 8621 ms.
		float fTime = PhantomUtil.PhantomGetTimeMS();
		pSprBigWin[m_iBigWinTracker].QueueFade(fTime,0f,1f,250f);
		fTime = fTime + 250f;
		pSprBigWinShimmer[m_iBigWinTracker].QueueFade(fTime,0f,1f,0f);
		pSprBigWinShimmer[m_iBigWinTracker].QueueTileMapAnimation(fTime,0,15,16f);
		fTime = fTime + GetBigWinSoundDuration() - 1000f;
		pSprBigWinShimmer[m_iBigWinTracker].QueueTileMapAnimation(fTime,0,15,16f);
		fTime = fTime + 1000f;
		pSprBigWin[m_iBigWinTracker].QueueFade(fTime,1f,0f,250f);
		pSprBigWinShimmer[m_iBigWinTracker].QueueFade(fTime,1f,0f,250f);
	}	
	
	public virtual void StopBigWinAnimation()
	{
		// Clears pending fades and tile animations and hides both sprites at once.
		pSprBigWin[m_iBigWinTracker].ClearActionsQueue();
		pSprBigWinShimmer[m_iBigWinTracker].ClearActionsQueue();
		pSprBigWin[m_iBigWinTracker].SetFadeLevel(0f);
		pSprBigWinShimmer[m_iBigWinTracker].SetFadeLevel(0f);
	}
	
	public virtual PhantomSample GetBigWinSound()
	{
		return null;
	}
	
	public override float GetBigWinSoundDuration()
	{
		// Sound lengths in ms for the standard and super banners. Any other tracker value gives 0.
		if (m_iBigWinTracker == BIG_WIN_STANDARD)
		{
			return 8371f;
		}
		if (m_iBigWinTracker == BIG_WIN_SUPER)
		{
			return 8511f;
		}
		return 0f;
	}

	/// <summary>
	/// Thresholds are multiples of the total bet (bet per line × lines bet). The mega threshold is
	/// not consulted in BigWinHelperMethod.
	/// </summary>
	public virtual int GetBigWinThreshold()
	{
		return 75;
	}
	
	public virtual int GetSuperBigWinThreshold()
	{
		return 250;
	}
	
	public virtual int GetMegaBigWinThreshold()
	{
		return 500;
	}
	
	public override float GetNorvaTixDuration(int reel)
	{
		// 250 ms by default and 1750 ms while anticipation plays. Skill stop returns 0 before
		// either applies.
		float iDuration = 250.0f;

		// in skip stop mode...
		if (m_bDoingSkillStop)
		{
			return 0.0f;
		}

		if (bDoingAnticipation)
		{
			iDuration += 1500.0f;
		}		

		// Multiplying by 1 leaves the value unchanged.
		return iDuration *= 1;
	}
	
	// VIDEO MEMORY QUEUING
	public override void FlushAllTextures(float fTime)
	{
		base.FlushAllTextures(fTime);
		// bundle is only set once InitAssetBundles has run.
		bundle.Flush();
	}
	
	public override VetoVote VetoRequestLineIncrementExternal(SlotEvent e)
	{
		// Every external request to change the lines bet is refused.
		return VetoVote.DENY;
	}
}
}
