/*
 * Drives the visuals and sounds of one Napoleon/Josephine slot game on top of its parent media
 * controller. The asset map must be assigned through NJAssetMap first, because
 * InitializeMediaController reads it to build one Josephine-hit sprite and one bonus-trigger
 * sprite per reel from particle systems. InitializeMediaController also allocates the cheat-text
 * array that InitializeCheatButtonSprites then fills. During play, the game calls into this class
 * to start Napoleon expansions, wild overlays, Josephine hits and trigger animations, and each
 * frame it updates and draws them inside a clip rect that follows the scaled reelplate.
 * pList_ExpandingNapoleons and pList_NapoleonMidPositions are kept parallel: they are filled
 * together, cleared together, and read together when rescaling. CreatePaychart separately lays out
 * five help pages from fixed coordinate rects and the pay table.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
	/// <summary>
	/// Specialises the parent controller by supplying its own asset map, symbol composition,
	/// paychart, overlay sprites and sounds, while keeping the parent's base rendering.
	/// </summary>
	public class NapoleonJosephineHydraHDMediaController : NapoleonJosephineHydraMediaController {

		// AssetMap
		private NapoleonJosephineHydraHDAssetMap	pAssetMap_NJ;


		// Special types of sprites
		private PhantomArrayList<PhantomSprite>		pList_ExpandingNapoleons;
		/// <summary>
		/// Indexed by reel 0 to 4. It stays null until InitializeMediaController allocates it, so
		/// updating or drawing before that throws.
		/// </summary>
		private PhantomSprite[]						pSprites_JosephineHits;				// A sprite for each reel
		/// <summary>
		/// Indexed by reel 0 to 4, like the Josephine hits. PlayTriggerAnimation maps its position
		/// array onto these sprites by index.
		/// </summary>
		private PhantomSprite[]						pSprites_BonusTriggers;				// A sprite for each reel

		
		// Symbols on the reels are referenced in multiple lists. They all should
		// point to the same actual symbol object. We need to clear the overlays 
		// on these symbols across multiple instances of this lists, we'll clear 
		// on an individual reel basis, so we keep track of what symbols have overlays.
		private PhantomArrayList<HydraSymbol>		pList_WildSymbolsWithOverlays;
		/// <summary>
		/// These sprites are only referenced here, never created here. They are updated in
		/// UpdateAllSprites, drawn inside the reel clip rect, and dropped from the list by
		/// FadeOutJosephineHitAnimations.
		/// </summary>
		private PhantomArrayList<PhantomSprite>		pList_TextOverlaysForJosephines;



		// Other Data
		private PhantomArrayList<PhantomPoint> pList_NapoleonMidPositions; // When a napoleon bonus occurs, we store the original positions of the Napoleons

		
		/// <summary>
		/// Only the lists are created here. The per-reel sprite arrays and the cheat-text array are
		/// built later in InitializeMediaController, which needs the asset map to be set first.
		/// </summary>
		public NapoleonJosephineHydraHDMediaController() {
			pList_ExpandingNapoleons			= new PhantomArrayList<PhantomSprite>();
			pList_WildSymbolsWithOverlays		= new PhantomArrayList<HydraSymbol>();
			pList_TextOverlaysForJosephines		= new PhantomArrayList<PhantomSprite>();
			pList_NapoleonMidPositions			= new PhantomArrayList<PhantomPoint>();
		}
			

		// We have an AssetMap member variable that should have the collection
		// of paytable resources, sprites, sounds, fonts, etc.
		public override AssetMap NJAssetMap {
			// Write-only property. Because the value is cast with "as", a map of any other type,
			// or a null value, leaves the field null and throws SGException. The field is already
			// assigned when the exception is raised, so it stays null after a failed set.
			set {
				pAssetMap_NJ = value as NapoleonJosephineHydraHDAssetMap;
				if ( pAssetMap_NJ == null ) {
					throw new SGException( "NJAssetMap value in " +
						"NapoleonJosephineHydraHDAssetMap must be a " +
						"NapoleonJosephineHydraHDAssetMap" );
				}
			}
		}
		

		// Called from Initting Game Tasks, preparing the Sprites.
		public override void InitializeMediaController() {

			base.InitializeMediaController ();

			// There is one sprite per reel, each built from reel i's own particle system, so the
			// asset map must supply at least five entries. Fade starts at 0, which keeps the
			// sprite invisible until PlayJosephineHitAnimation queues a fade.
			pSprites_JosephineHits	= new PhantomSprite[ 5 ];
			for ( int i = 0 ; i < pSprites_JosephineHits.Length ; ++i ) {
				pSprites_JosephineHits[ i ] = new PhantomSprite();
				pSprites_JosephineHits[ i ].CreateFromParticleSystem( pAssetMap_NJ.pParticleSystems_JosephineHit[ i ] );
				pSprites_JosephineHits[ i ].SetFadeLevel( 0.0f );
			}

			// Same pattern for bonus triggers: reel i's trigger particle system, hidden until
			// PlayTriggerAnimation queues a fade to full.
			pSprites_BonusTriggers = new PhantomSprite[ 5 ];
			for ( int i = 0 ; i < pSprites_BonusTriggers.Length ; ++i ) {
				pSprites_BonusTriggers[ i ] = new PhantomSprite();
				pSprites_BonusTriggers[ i ].CreateFromParticleSystem( pAssetMap_NJ.pParticleSystems_JosephineTrigger[ i ] );
				pSprites_BonusTriggers[ i ].SetFadeLevel( 0.0f );
			}
			
			// Only the array is created here, with every entry null. InitializeCheatButtonSprites
			// must run after this and before RenderGameOverlay or SetBonusSpinCheatText touch the
			// entries.
			pSpriteCurrentCheatedBonusSpins = new PhantomSprite[5];
		}

		/// <summary>
		/// Builds one text sprite per reel for the cheated bonus-spin count and places it from that
		/// reel's rect in reelRects.
		/// </summary>
		public override void InitializeCheatButtonSprites()
		{
			PhantomRect[] textPositions = new PhantomRect[5];
			for(int i = 0; i < 5; ++i)
			{
				// The label rect starts from reel i's rect and is given a fixed y offset and
				// height. Only its center is used, to place the text.
				textPositions[i] = reelRects[i].Clone();
				textPositions[i].y -= 0.0434027777f;
				textPositions[i].h = 0.04166666666f;
				pSpriteCurrentCheatedBonusSpins[i] = new PhantomSprite();
				// The text starts empty and is filled later by SetBonusSpinCheatText. Fade level 1
				// makes it visible as soon as it has text.
				pSpriteCurrentCheatedBonusSpins[i].CreateFromText(string.Empty, pAssetMap_HydraBase.pFont_BaseText);
				pSpriteCurrentCheatedBonusSpins[i].SetMidPosition(textPositions[i].Center());
				pSpriteCurrentCheatedBonusSpins[i].SetFadeLevel(1.0f);
			}
			
		}
		// Call one per frame
		public override void UpdateAllSprites() {
			// Base sprites are advanced first. Expanding Napoleons are not advanced here;
			// UpdateNapoleonScalesAndPositions does that. The cheat-text sprites are advanced in
			// RenderGameOverlay.
			base.UpdateAllSprites();

			for ( int i = 0 ; i < pSprites_JosephineHits.Length ; ++i ) {
				pSprites_JosephineHits[i].Update();
			}
			
			for ( int i = 0 ; i < pSprites_BonusTriggers.Length ; ++i ) {
				pSprites_BonusTriggers[i].Update();
			}
			
			for ( int i = 0 ; i < pList_TextOverlaysForJosephines.Size() ; ++i ) {
				pList_TextOverlaysForJosephines.At( i ).Update();
			}
			
		}

		public override PhantomTexture ReelplateTexture { 
			// Supplies this game's reelplate texture from the asset map in place of the parent's
			// choice.
			get{ return pAssetMap_NJ.pTexture_Reelplate; }
		}

		// **************************************************************
		public override HydraSymbolCompositionInfo GetCompositionInfoForBaseGameSymbol( int iSymbolIndex ) {
			// The symbol animation at iSymbolIndex is sized to the symbol rect with x and y
			// zeroed, so only width and height matter. Indices 12 to 16 also get multiplier text;
			// for example, index 14 adds "+10" in the multiplier font at the offset from
			// GetMultiplierFontRect.
			PhantomRect symbolSize = GetSymbolSize(true);
			HydraSymbolCompositionInfo compositionInfoForSymbol = 
				new HydraSymbolCompositionInfo(pAssetMap_NJ.pAnims_BaseSymbols[iSymbolIndex], 
				                             symbolSize.w, symbolSize.h);

			string s_multiplier = GetMultiplierString( iSymbolIndex );
			if (s_multiplier != null)
			{
				PhantomRect multiplierFontRect = GetMultiplierFontRect();
				compositionInfoForSymbol.AddDecoratingText(s_multiplier, 
				                                           pAssetMap_NJ.pFont_Multiplier,
				                                           multiplierFontRect );
			}
			return compositionInfoForSymbol;
		}

		// **************************************************************
		public override HydraSymbolCompositionInfo GetCompositionInfoForFreeSpinSymbol( int iSymbolIndex ) {
			// Mirrors the base-game version but takes its animation from the free-spin symbol set.
			// The same indices 12 to 16 get the same multiplier labels.
			PhantomRect symbolSize = GetSymbolSize(true);
			HydraSymbolCompositionInfo compositionInfoForSymbol = 
				new HydraSymbolCompositionInfo(pAssetMap_NJ.pAnims_FSSymbols[iSymbolIndex], 
				                             symbolSize.w, symbolSize.h);

			string s_multiplier = GetMultiplierString( iSymbolIndex );
			if (s_multiplier != null)
			{
				PhantomRect multiplierFontRect = GetMultiplierFontRect();
				compositionInfoForSymbol.AddDecoratingText(s_multiplier, 
				                                           pAssetMap_NJ.pFont_Multiplier,
				                                           multiplierFontRect);
			}
			return compositionInfoForSymbol;
		}

		/// <summary>
		/// Maps symbol indices 12, 13, 14, 15 and 16 to "+2", "+5", "+10", "+20" and "+50". Every
		/// other index returns null, which both composition methods take to mean "no decorating
		/// text".
		/// </summary>
		private string GetMultiplierString( int iSymbolIndex) {
			string multiplierSpinString = null;
			switch(iSymbolIndex) {
			case 12: multiplierSpinString = "+2" ; break;
			case 13: multiplierSpinString = "+5"; break;
			case 14: multiplierSpinString = "+10" ; break;
			case 15: multiplierSpinString = "+20"; break;
			case 16: multiplierSpinString = "+50"; break;
			}
			return multiplierSpinString;
		}
		
		/// <summary>
		/// Coord rect 2 holds the symbol size. With the flag set, x and y are zeroed so that the
		/// composition info receives only a size. With the flag clear, the real position is kept so
		/// its center can be used.
		/// </summary>
		private PhantomRect GetSymbolSize(bool setXandYToZero) {
			PhantomRect symbolSize = pAssetMap_NJ.pCoords.GetRect( 2 );
			if(setXandYToZero)
			{
				symbolSize.x = 0f;
				symbolSize.y = 0f;
			}

			return symbolSize;
		}

		/// <summary>
		/// Expresses coord rect 3 relative to the symbol's center. For example, a symbol centered
		/// at (0.5, 0.4) and a font rect at (0.55, 0.45) give an offset of (0.05, 0.05).
		/// </summary>
		private PhantomRect GetMultiplierFontRect() {
			PhantomRect symbolRect = GetSymbolSize(false);
			PhantomRect multiplierFontRect = pAssetMap_NJ.pCoords.GetRect( 3 );
			PhantomPoint symbolCentre = symbolRect.Center();

			// Font rect needs to be relative to the center.
			multiplierFontRect.x -= symbolCentre.x;
			multiplierFontRect.y -= symbolCentre.y;
			return multiplierFontRect;
		}
		
		// ***************************************************************************
		// We need to take care here of transfering all line, symbol pay, pays text

		public override HydraPaychart CreatePaychart( int _nPaycharts, PhantomTexture _backgroundTexture, PhantomRect _drawRect ) {
			
			// Builds the help paychart. Elements are added to pages 0 to 4 by index and placed
			// with coord rects 4 through 100, each rect used exactly once in order, except rect
			// 63, which is also read to place the label on rect 64.
			HydraPaychart newChart		= new HydraPaychart();
			CoordLoader pCoords			= pAssetMap_NJ.pCoords;
			PhantomSprite newSprite;
			
			// Setup paychart location parameters
			newChart.SetPayglassDrawRect( _drawRect );

			// Add our paychart pages
			for ( int i = 0 ; i < _nPaycharts ; ++i ) {
				// Every page gets the same background texture passed in by the caller.
				newChart.AddPaychartPage( _backgroundTexture );
			}

			// ***************************************************************************
			// PAGE 0 - Symbol Pays

			// Only highest winner text
			newSprite = new PhantomSprite();
			// Page 0 starts here. Each element is a new sprite built from one texture and placed
			// by its own coord rect.
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_OnlyHighestWinnerText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 4 ), 0, false, 1 );

			// Only appears on reel 1
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_OnlyAppearsText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 5 ), 0, false, 1 );

			// Is Wild
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_IsWildText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 7 ), 0, false, 1 );

			// In a winning combination
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_InAWinningCombinationText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 6 ), 0, false, 1 );

			// Symbol Pays Header
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Heading01);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 8 ), 0, false, 1 );

			// Symbol Pays Rectangle
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_TanRectangle);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 9 ), 0, false, 1 );

			// Symbol 1		==	Wild
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_WildSymbolSmall);
			// Wild icons pass 2 as the last argument, where every other element in this method
			// passes 1.
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 10 ), 0, false, 2 ); // Row2 aligned left

			// Symbol 2		==	Wild
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_WildSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 11 ), 0, false, 2 ); // Row3 aligned left


			// Symbol 4 == Napoleon
			newSprite		= new PhantomSprite();
			// Coord rects 12 through 31 come in pairs. Each rect gets its own sprite, all using
			// the same small Napoleon texture, so only the placement differs.
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 12 ), 0, false, 1 );
			
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 13 ), 0, false, 1 );


			// Symbol 5
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 14 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 15 ), 0, false, 1 );


			// Symbol 6
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 16 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 17 ), 0, false, 1 );

			
			// Symbol 7
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 18 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 19 ), 0, false, 1 );


			// Symbol 8
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 20 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 21 ), 0, false, 1 );


			// Symbol 9
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 22 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 23 ), 0, false, 1 );
			

			// Symbol 10
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 24 ), 0, false, 1 );
			
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 25 ), 0, false, 1 );
			

			// Symbol 11
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 26 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 27 ), 0, false, 1 );
			

			// Symbol 12
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 28 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 29 ), 0, false, 1 );


			// Symbol 13
			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 30 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_NapoleanSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 31 ), 0, false, 1 );
			
			// Line
			newSprite = new PhantomSprite();
			// Six separator lines, placed by coord rects 32 to 37, all from one line texture.
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Line);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 32 ), 0, false, 1 );

			// Line
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Line);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 33 ), 0, false, 1 );

			// Line
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Line);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 34 ), 0, false, 1 );

			// Line
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Line);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 35 ), 0, false, 1 );

			// Line
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Line);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 36 ), 0, false, 1 );

			// Line
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Line);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 37 ), 0, false, 1 );

			
			// Symbol 3 == Josephine
			int[][] symbolPayArray = pAssetMap_NJ.mathLoader_NapoleonJosephineHydraHD.GetSymbolPayArray( 0 );

			// These pays come from row 1 of symbol pay table 0 and are shown as bare numbers,
			// without the "n=" prefix used on later pages. Column 4 goes to rect 38, column 3 to
			// rects 39 and 40, and column 2 to rects 41 and 42.
			newSprite		= new PhantomSprite();
			newSprite.CreateFromText( symbolPayArray[ 1 ][ 4 ].ToString(), pAssetMap_NJ.pFont_HelpPays );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 38 ), 0, false, 1 );
			

			newSprite		= new PhantomSprite();
			newSprite.CreateFromText( symbolPayArray[ 1 ][ 3 ].ToString(), pAssetMap_NJ.pFont_HelpPays );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 39 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromText( symbolPayArray[ 1 ][ 3 ].ToString(), pAssetMap_NJ.pFont_HelpPays );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 40 ), 0, false, 1 );



			newSprite		= new PhantomSprite();
			newSprite.CreateFromText( symbolPayArray[ 1 ][ 2 ].ToString(), pAssetMap_NJ.pFont_HelpPays );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 41 ), 0, false, 1 );

			newSprite		= new PhantomSprite();
			newSprite.CreateFromText( symbolPayArray[ 1 ][ 2 ].ToString(), pAssetMap_NJ.pFont_HelpPays );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 42 ), 0, false, 1 );

			// ***************************************************************************
			// PAGE 1 

			// Lines must occur
			newSprite = new PhantomSprite();
			// Page 1 repeats several page 0 texts at its own rects, 43 to 50, then adds symbol
			// icons and pay labels.
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_LinesMustOccur);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 43 ), 1, false, 1 );
			
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_AllLinePaysText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 44 ), 1, false, 1 );
			
			
			// If any occurences of the Josephine symbol are present on the screen after
			// each complete spin any Napoleon symbols present will expand, covering the reel they are on.

			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_BeforeEachSpinText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 45 ), 1, false, 1 );

			// Bonus Symbols
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Heading01);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 46 ), 1, false, 1 );

			// Wild Symbol
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_WildSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 47 ), 1, false, 2 );

			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_WildSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 48 ), 1, false, 2 );

			// Is Wild.
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_IsWildText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 49 ), 1, false, 1 );

			// Only appears on reel 1.
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_OnlyAppearsText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 50 ), 1, false, 1 );


			// Rectangles for symbol Pays
			// Background Rect
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_TanRectangle);
			// The tan rectangle is stretched by fixed, different x and y scale factors. The same
			// pair is applied to each of rects 51 to 54.
			newSprite.SetXScale(0.2703f);
			newSprite.SetYScale(0.5988f);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 51 ), 1, false, 1 );
			

			// Background Rect
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_TanRectangle);
			newSprite.SetXScale(0.2703f);
			newSprite.SetYScale(0.5988f);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 52 ), 1, false, 1 );


			// Background Rect
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_TanRectangle);
			newSprite.SetXScale(0.2703f);
			newSprite.SetYScale(0.5988f);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 53 ), 1, false, 1 );

			// Background Rect
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_TanRectangle);
			newSprite.SetXScale(0.2703f);
			newSprite.SetYScale(0.5988f);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 54 ), 1, false, 1 );

			
			//Symbol 1		==	Top Multiplier 3
			newSprite		= new PhantomSprite();
			// Base symbol animations 3, 4, 5 and 2 are shown at 0.6 scale, one per rect from 55 to
			// 58.
			newSprite.CreateFromAnimatingTileMap( pAssetMap_NJ.pAnims_BaseSymbols[ 3 ] );
			newSprite.SetScale( 0.6f );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 55 ), 1, false, 1 ); // Row1 aligned Left
			
			//Symbol 2		==	Top Multiplier 2
			newSprite		= new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap( pAssetMap_NJ.pAnims_BaseSymbols[ 4 ] );
			newSprite.SetScale( 0.6f );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 56 ), 1, false, 1 ); // Row2 aligned left
			
			// Symbol 3	==	Top Multiplier 1
			newSprite		= new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap( pAssetMap_NJ.pAnims_BaseSymbols[ 5 ] );
			newSprite.SetScale( 0.6f );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 57 ), 1, false, 1 ); // Row3 aligned left
			
			// Symbol 4 == Bonus Symbol
			newSprite		= new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap( pAssetMap_NJ.pAnims_BaseSymbols[ 2 ] );
			newSprite.SetScale( 0.6f );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 58 ), 1, false, 1 );


			// Generate Paytable
			symbolPayArray = pAssetMap_NJ.mathLoader_NapoleonJosephineHydraHD.GetSymbolPayArray( 0 );
			// Pays are read again from table 0. Each label rect is moved left by the distance from
			// its x to its center. If the center is the midpoint, that is half the width: x 0.4
			// with w 0.2 becomes 0.3. This pairs with SetLeftAligned on each label.
			PhantomRect numberRect = pCoords.GetRect( 59 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			// Symbol 1
			string str_Value = "5=" + symbolPayArray[ 2 ][ 4 ].ToString();
			newSprite = new PhantomSprite();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetLeftAligned();
			newSprite.SetScale(0.6545f);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);

			newSprite = new PhantomSprite();
			str_Value = "4=" + symbolPayArray[ 2 ][ 3 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 60 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);

			newSprite = new PhantomSprite();
			str_Value = "3=" + symbolPayArray[ 2 ][ 2 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 61 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);

			// Symbol 2
			newSprite = new PhantomSprite();
			// Labels for pay table row 3, placed by rects 62, 63 and 64.
			str_Value = "5=" + symbolPayArray[ 3 ][ 4 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 62 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);
			
			newSprite = new PhantomSprite();
			str_Value = "4=" + symbolPayArray[ 3 ][ 3 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 63 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);
			
			newSprite = new PhantomSprite();
			str_Value = "3=" + symbolPayArray[ 3 ][ 2 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 64 );
			// Rect 64 keeps its own y and h but takes x and w from rect 63 before the left shift.
			// Its label therefore ends up at the same horizontal position as the "4=" label above
			// it.
			numberRect.x = pCoords.GetRect( 63 ).x;
			numberRect.w = pCoords.GetRect( 63 ).w;
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);
			
			// Symbol 3
			newSprite = new PhantomSprite();
			// Labels for pay table row 4, placed by rects 65 to 67.
			str_Value = "5=" + symbolPayArray[ 4 ][ 4 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 65 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);
			
			newSprite = new PhantomSprite();
			str_Value = "4=" + symbolPayArray[ 4 ][ 3 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 66 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);
			
			newSprite = new PhantomSprite();
			str_Value = "3=" + symbolPayArray[ 4 ][ 2 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 67 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);


			// Symbol 4
			newSprite		= new PhantomSprite();
			// Labels for pay table row 5, placed by rects 68 to 70.
			str_Value = "5=" + symbolPayArray[ 5 ][ 4 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 68 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);
			
			newSprite = new PhantomSprite();
			str_Value = "4=" + symbolPayArray[ 5 ][ 3 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 69 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);
			
			newSprite = new PhantomSprite();
			str_Value = "3=" + symbolPayArray[ 5 ][ 2 ].ToString();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 70 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 1, false, 1);

			// Only highest winner text
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_OnlyHighestWinnerText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 71 ), 1, false, 1 );

			// ***************************************************************************	
			// PAGE 2

			newSprite = new PhantomSprite();
			// Page 2 starts here and follows page 1's pattern: two stretched rectangles, five
			// symbol icons, six pay labels, then the repeated rule texts at rects 86 to 93.
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_OnlyHighestWinnerText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 72 ), 2, false, 1 );

			// Background Rectangles for Payline Help Pages
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_TanRectangle);
			newSprite.SetXScale(0.2703f);
			newSprite.SetYScale(0.5988f);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 73 ), 2, false, 1 );

			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_TanRectangle);
			// This second rectangle keeps the same y scale but a larger x scale than the first.
			newSprite.SetXScale(0.7271f);
			newSprite.SetYScale(0.5988f);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 74 ), 2, false, 1 );
			
			
			//Symbol 1		==	Top Multiplier 3
			newSprite		= new PhantomSprite();
			// Base symbol animations 6 to 10 are placed by rects 75 to 79, at the same 0.6 scale
			// used on page 1.
			newSprite.CreateFromAnimatingTileMap( pAssetMap_NJ.pAnims_BaseSymbols[ 6 ] );
			newSprite.SetScale( 0.6f );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 75 ), 2, false, 1 ); // Row1 aligned Left
			
			//Symbol 2		==	Top Multiplier 2
			newSprite		= new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap( pAssetMap_NJ.pAnims_BaseSymbols[ 7 ] );
			newSprite.SetScale( 0.6f );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 76 ), 2, false, 1 ); // Row2 aligned left
			
			// Symbol 3	==	Top Multiplier 1
			newSprite		= new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap( pAssetMap_NJ.pAnims_BaseSymbols[ 8 ] );
			newSprite.SetScale( 0.6f );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 77 ), 2, false, 1 ); // Row3 aligned left
			
			// Symbol 4 == Bonus Symbol
			newSprite		= new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap( pAssetMap_NJ.pAnims_BaseSymbols[ 9 ] );
			newSprite.SetScale( 0.6f );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 78 ), 2, false, 1 );

			
			// Symbol 5 == Bonus Symbol
			newSprite		= new PhantomSprite();
			newSprite.CreateFromAnimatingTileMap( pAssetMap_NJ.pAnims_BaseSymbols[ 10 ] );
			newSprite.SetScale( 0.6f );
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 79 ), 2, false, 1 );


			// Generate Paytable
			symbolPayArray = pAssetMap_NJ.mathLoader_NapoleonJosephineHydraHD.GetSymbolPayArray( 0 );
			// Symbol 1
			str_Value = "5=" + symbolPayArray[ 10 ][ 4 ];
			// The first three labels use pay table row 10 and the next three use row 6. Appending
			// the int to the string produces the same text as the explicit ToString used on page
			// 1.
			numberRect = pCoords.GetRect( 80 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newSprite = new PhantomSprite();
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			newChart.AddElementSprite( newSprite, numberRect, 2, false, 1);

			newSprite = new PhantomSprite();
			str_Value = "4=" + symbolPayArray[ 10 ][ 3 ];
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 81 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 2, false, 1);

			newSprite = new PhantomSprite();
			str_Value = "3=" + symbolPayArray[ 10 ][ 2 ];
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 82 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 2, false, 1);
			

			// Symbol 2
			newSprite = new PhantomSprite();
			str_Value = "5=" + symbolPayArray[ 6 ][ 4 ];
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 83 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 2, false, 1);
			
			newSprite = new PhantomSprite();
			str_Value = "4=" + symbolPayArray[ 6 ][ 3 ];
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 84 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 2, false, 1);
			
			newSprite = new PhantomSprite();
			str_Value = "3=" + symbolPayArray[ 6 ][ 2 ];
			newSprite.CreateFromText( str_Value, pAssetMap_NJ.pFont_HelpPays );
			newSprite.SetScale(0.6545f);
			newSprite.SetLeftAligned();
			numberRect = pCoords.GetRect( 85 );
			numberRect.x -= (numberRect.Center().x - numberRect.x);
			newChart.AddElementSprite( newSprite, numberRect, 2, false, 1);

			// Lines must occur
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_LinesMustOccur);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 86 ), 2, false, 1 );

			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_AllLinePaysText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 87 ), 2, false, 1 );


			// If any occurences of the Josephine symbol are present on the screen after
			// each complete spin any Napoleon symbols present will expand, covering the reel they are on.
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_BeforeEachSpinText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 88 ), 2, false, 1 );
			
			// Bonus Symbols
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Heading01);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 89 ), 2, false, 1 );
			
			// Wild Symbol
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_WildSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 90 ), 2, false, 2 );
			
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_WildSymbolSmall);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 91 ), 2, false, 2 );

			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_IsWildText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 92 ), 2, false, 1 );

			// Only appears on reel 1.
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_OnlyAppearsText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 93 ), 2, false, 1 );

			// ***************************************************************************
			// PAGE 3

			// Free Games Information
			newSprite = new PhantomSprite();
			// Page 3 holds only textures, at rects 94 to 97: the free games texts and their
			// heading.
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_DuringFreeSpinsText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 94 ), 3, false, 1 );

			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_WhenSpecialBonusText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 95 ), 3, false, 1 );


			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_ScatteredSpinsText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 96 ), 3, false, 1 );

			// Free Games
			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Heading02);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 97 ), 3, false, 1 );


			// ***************************************************************************
			// PAGE 4
			
			// Heading
			newSprite = new PhantomSprite();
			// Page 4 has a heading, a text texture and the payline diagram at rect 100, the last
			// coord rect used.
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_Heading01);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 98 ), 4, false, 1 );

			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_TheFollowingLinesText);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 99 ), 4, false, 1 );

			newSprite = new PhantomSprite();
			newSprite.CreateFromPhantomTexture(pAssetMap_NJ.pTexture_GplusPaylines);
			newChart.AddElementSprite( newSprite, pCoords.GetRect( 100 ), 4, false, 1 );
			
			// The chart is returned with all pages populated. Pages with an index of _nPaycharts
			// or higher receive elements only as far as AddElementSprite handles them.
			return newChart;
		}
		
		

		// *****************************************************************
		public override void ClearExpandingNapoleons() {
			// Each expanding sprite is reset to scale 1 and has its particles queued to die at the
			// current time. Clearing both lists together keeps index i in each pointing at the
			// same Napoleon.
			PhantomSprite phantomSprite;
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			for(int i = 0; i < pList_ExpandingNapoleons.Size(); ++i)
			{
				phantomSprite = pList_ExpandingNapoleons.At(i);
				phantomSprite.SetScale(1.0f);
				phantomSprite.QueueKillParticles(currentTime);
			}
			
			pList_ExpandingNapoleons.Clear();
			pList_NapoleonMidPositions.Clear();
		}



		public override void PlayFSIntro()
		{
			// Starts the free-spin intro sample with a queued fade-in that begins now.
			float fTime = PhantomUtil.PhantomGetTimeMS();
        	SoundSprite.QueueFadeInSound(fTime, 150, pAssetMap_NJ.pSample_FREESPIN_INTRO, true, 100 );
		}

		public override void StopFSIntro()
		{
			// Queues a fade-out of the same sample, using the same 150 duration argument that
			// PlayFSIntro uses for its fade-in.
			float fTime = PhantomUtil.PhantomGetTimeMS();
        	SoundSprite.QueueFadeOutSound(fTime, 150, pAssetMap_NJ.pSample_FREESPIN_INTRO, false );
		}
		
		public override float DoExpandingNapoleonBonus( int[] _napoleonCountOnReelset, PhantomPoint[] _positions, float _fStartTime ) {
			float fCurrentTime = _fStartTime;
			
			// Earlier expansions are cleared first, so the two parallel lists hold only this
			// bonus's entries, in reel order.
			ClearExpandingNapoleons();
			
			bool shouldPlaySfx = false;
			
			// Play animations for each reel with multiple Napoleons
			for ( int i = 0 ; i < _napoleonCountOnReelset.Length ; ++i ) {
				// Only reels with two or more Napoleons animate; counts of 0 or 1 are skipped.
				// _positions is indexed by the same reel index, so it must be at least as long as
				// the count array.
				if ( _napoleonCountOnReelset[ i ] > 1 ) {
					// Animation
					shouldPlaySfx             = true;
					PhantomSprite animation             = new PhantomSprite();
					animation.SetMidPosition( _positions[ i ] );
					// The unscaled position is stored so that UpdateNapoleonScalesAndPositions can
					// recompute placement from it every frame, instead of compounding earlier
					// scaling.
					pList_NapoleonMidPositions.Add(_positions[ i ]);
					// The particle system is chosen by reel and by count minus one. For example,
					// three Napoleons on reel 2 select entry [2][2].
					animation.CreateFromParticleSystem( pAssetMap_NJ.pParticleSystems_NapoleonExpandSymbols[ i ][ _napoleonCountOnReelset[ i ] - 1 ] );
					animation.QueueStartAnimation( fCurrentTime );
					pList_ExpandingNapoleons.Add(animation);
					
					// Erasing Background
					PhantomSprite background = new PhantomSprite();
					background.CreateFromPhantomTexture( pAssetMap_HydraBase.pTexture_coloredBox );
					background.SetMidPosition( _positions[ i ] );    // Only holds for 5 wide layout
				}
			}

			// The expansion sound is queued once for the whole bonus, however many reels expand,
			// and only if at least one reel does.
			if ( shouldPlaySfx ) {
				SoundSprite.QueuePlaySound( fCurrentTime, pAssetMap_NJ.pSample_EXPANDING_SYMBOL );
			}
			
			// The returned duration is always 2500, even when no reel qualified and nothing
			// animates.
			fCurrentTime		+= 2500.0f;
			
			return fCurrentTime - _fStartTime;
		}

		public override void RenderSymbolOverlayLayer() {
			// The clip rect tracks the scaled reelplate, so overlays are cut off at the visible
			// reel area as it scales. Its width and height are the combined reel rect's size times
			// the current scale, plus a small fixed extra height. For example, width 0.8 at scale
			// 0.5 gives 0.4.
			PhantomPoint origin	= combinedReelRect0Scale.Center();
			PhantomPoint reelplateOrigin	= combinedReelRect.Center();
			
			// The reelplate's current location follows from its unscaled center,
			// its current center and its current scale.
			float reelplateScale			= GPlusDeluxeControlSprite.GetScale();
			PhantomPoint reelplateLocation	= PhantomUtil.InterpolatePointsGlobally( 
				reelplateOrigin, origin, reelplateScale );
			PhantomRect clipRect		= combinedReelRect.Clone();

			clipRect				= clipRect.CreateRectFromCenterCoord( 
                reelplateLocation.x, reelplateLocation.y,
                combinedReelRect.w * reelplateScale,
                combinedReelRect.h * reelplateScale
                + 0.0017361111f );

			DrawUtils.SetClipRect( clipRect );
			
			// Draw symbol overlays
			for ( int i = 0 ; i < pList_ExpandingNapoleons.Size() ; ++i ) {
				// Draw order sets the layering. Expanding Napoleons are drawn first, then
				// Josephine hits and bonus triggers, and Josephine text overlays last, so the text
				// sits on top.
				pList_ExpandingNapoleons.At(i).Draw();
			}

			for ( int i = 0 ; i < pSprites_JosephineHits.Length ; ++i ) {
				pSprites_JosephineHits[i].Draw();
			}
			
			for ( int i = 0 ; i < pSprites_BonusTriggers.Length ; ++i ) {
				pSprites_BonusTriggers[i].Draw();
			}

			for ( int i = 0 ; i < pList_TextOverlaysForJosephines.Size() ; ++i ) {
				pList_TextOverlaysForJosephines.At( i ).Draw();
			}
			
			// The clip is removed here so that rendering after this layer is not cut to the reels.
			DrawUtils.UnSetClipRect();
		}
		
		public override void RenderGameOverlay() {
			// The cheat-text labels are advanced and drawn here, after the base overlay, rather
			// than in UpdateAllSprites. All five entries must already exist from
			// InitializeCheatButtonSprites.
			base.RenderGameOverlay();

			for(int i = 0; i < pSpriteCurrentCheatedBonusSpins.Length ; ++i)
			{
				pSpriteCurrentCheatedBonusSpins[i].Update();
				pSpriteCurrentCheatedBonusSpins[i].Draw();
			}
		}
		
		// Called from Initting Game Tasks.
		public override void SetupCelebrations( HydraSlotCelebrations _celebrations ) {
			// Only the free-spin sample is supplied; the other two sample slots are passed as
			// null.
			_celebrations.InitFreeSpinSamples( pAssetMap_NJ.pSample_FREESPIN, null, null );
		}


		// ********************************************************************
		// Media Controller Media Requests
		public override void PlayJosephineHitAnimation( int _iReel, float _fTimeToPlay, PhantomPoint _symbolMidPos ) {
			
			// We need a duplicate
			PhantomPoint midPos = _symbolMidPos.Clone();
						
			// Set the reel number, symbol number, positional parameters
			pSprites_JosephineHits[ _iReel ].SetMidPosition( midPos );
			
			// Fade
			pSprites_JosephineHits[ _iReel ].QueueFade( _fTimeToPlay, 0.0f, 0.5f, 0.0f );
			
			// Start animation
			pSprites_JosephineHits[ _iReel ].QueueStartAnimation( _fTimeToPlay );
		}

		/// <summary>
		/// Each hit sprite is hidden at once and has its particles queued to die now. Josephine
		/// text overlays are dropped from the list, which stops them being updated or drawn here.
		/// </summary>
		public override void FadeOutJosephineHitAnimations() {
			for ( int i = 0 ; i < pSprites_JosephineHits.Length ; ++i ) {
				pSprites_JosephineHits[ i ].SetFadeLevel( 0.0f );
				pSprites_JosephineHits[ i ].QueueKillParticles( PhantomUtil.PhantomGetTimeMS() );
			}
			pList_TextOverlaysForJosephines.Clear();
		}
		
		public override void PlayTriggerAnimation( float _fTime, PhantomPoint[] _symbolMidPositions ) {
			// Position i goes to trigger sprite i. More than five positions would index past the
			// array, and sprites past the array's length are left untouched.
			for ( int i = 0 ; i < _symbolMidPositions.Length ; ++i ) {
				pSprites_BonusTriggers[ i ].QueueFade( _fTime, 0.0f, 1.0f, 0.0f );
				pSprites_BonusTriggers[ i ].SetMidPosition( _symbolMidPositions[ i ] );
				pSprites_BonusTriggers[ i ].QueueStartAnimation( _fTime );
			}
		}

		public override void FadeTriggerAnimation() {
			// Only the fade level is reset. The sprites stay where they are until the next
			// PlayTriggerAnimation repositions them.
			for ( int i = 0 ; i < pSprites_BonusTriggers.Length ; ++i ) {
				pSprites_BonusTriggers[ i ].SetFadeLevel( 0.0f );
			}
		}

		public override void PlayFSOutroSound( float _fTime ) {
			// Plays the bonus tally sample directly through its own Play call rather than through
			// the SoundSprite queue.
			pAssetMap_NJ.pSample_BONUS_TALLY.Play();
		}

		public override void AffixWildAnimToSymbol( HydraSymbol _pSymbol, int _iReel, int _iRow ) {
			
			// Use the shared wild particle system for _iReel and _iRow,
			// restarted from a clean state.
			NewPhantomParticleSystem ps = pAssetMap_NJ.pParticleSystems_Wild[ _iReel ][ _iRow ];
			// The particle system is shared per reel and row slot and is reset with KillAll before
			// being wrapped. A later call for the same slot therefore restarts the same system.
			ps.KillAll();
			PhantomSprite animation = new PhantomSprite();
			animation.CreateFromParticleSystem( ps );
			
			// Add it to the symbol. When the symbol goes to ProcessSymbol, this particle
			// system will render and animated.
			_pSymbol.AddOverlayAnimationSprite( animation );
			
			// Track that this particular symbol has an animation added to it.
			pList_WildSymbolsWithOverlays.PushBack( _pSymbol );
		}

		/// <summary>
		/// Queues particle death on every overlay sprite of every tracked symbol and strips the
		/// overlays from each symbol. It then empties the tracking list, so the next spin starts
		/// with no tracked symbols.
		/// </summary>
		public override void ClearWildAnimsFromSymbols() {
			
			// Clear prior iteration's overlays
			for ( int i = 0 ; i < pList_WildSymbolsWithOverlays.Size() ; ++i ) {
				// Kill particle systems and remove it from the symbol
				HydraSymbol symbol = pList_WildSymbolsWithOverlays.At( i );
				// Every overlay on the symbol is killed, not just the ones added by
				// AffixWildAnimToSymbol.
				PhantomArrayList<PhantomSprite> overlayList = symbol.GetOverlayAnimationSprites();
				
				for ( int j = 0 ; j < overlayList.Size() ; ++j ) {
					PhantomSprite ps = overlayList.At( j );
					ps.QueueKillParticles( PhantomUtil.PhantomGetTimeMS() );
				}
				
				symbol.ClearOverlayAnimationSprites();
			}
			
			pList_WildSymbolsWithOverlays.Clear();
		}

		public override void AddJosephineTextSpriteAsOverlay( PhantomSprite _pSprite ) {
			// The caller keeps ownership of the sprite. It is updated and drawn from this list
			// until FadeOutJosephineHitAnimations clears the list.
			pList_TextOverlaysForJosephines.Add( _pSprite );
		}
		
		public override void SetBonusSpinCheatText( int iReel, string str_CheatedBonusSpins )
		{
			// iReel must be 0 to 4, and InitializeCheatButtonSprites must have run, because the
			// entries are null before that.
			pSpriteCurrentCheatedBonusSpins[iReel].SetText( str_CheatedBonusSpins );
		}
		
		public override void UpdateNapoleonScalesAndPositions(){
			// Each Napoleon is repositioned from its stored unscaled midpoint and scaled to the
			// current reelplate scale, so repeated calls at the same scale give the same result.
			// It relies on both lists having the same length and order, which
			// DoExpandingNapoleonBonus and ClearExpandingNapoleons maintain.
			PhantomPoint origin = combinedReelRect0Scale.Center();
			PhantomSprite napSprite;
			PhantomPoint midPos;
			float reelScale = GPlusDeluxeControlSprite.GetScale();
			for (int i = 0; i < pList_ExpandingNapoleons.Size(); ++i)
			{
				napSprite = pList_ExpandingNapoleons.At(i);
				midPos = PhantomUtil.InterpolatePointsGlobally(pList_NapoleonMidPositions.At(i), origin, reelScale);
				napSprite.SetMidPosition(midPos);
				napSprite.SetScale(reelScale);
				// Expanding Napoleons are advanced here and nowhere else in this class, so this
				// method must be called each frame while an expansion is shown.
				napSprite.Update();
			}
		}
		
		public override void UpdateWildSymbols(PhantomArrayList<HydraSymbol> wildSymbols){
			// Sets every overlay sprite on the given symbols to the current reelplate scale.
			// Positions are left unchanged here.
			float reelScale = GPlusDeluxeControlSprite.GetScale();
			HydraSymbol wildSymbol;
			PhantomSprite symbolAnim;
			PhantomArrayList<PhantomSprite> overlayAnimations;

			for (int i = 0; i < wildSymbols.Size(); ++i)
			{
				wildSymbol = wildSymbols.At(i);
				overlayAnimations = wildSymbol.GetOverlayAnimationSprites();
				for (int j = 0; j < overlayAnimations.Size(); ++j)
				{
					symbolAnim = overlayAnimations.At(j);
					symbolAnim.SetScale(reelScale);
				}
			}
			
		}
	}
}
