/*
 * Runs a twelve-coin pick bonus: the player, or a random pick in instaspin mode, reveals coins one
 * at a time until three coins of one jackpot tier match, and a tally plaque then shows that tier's
 * jackpot string. The constructor builds the sprites, hit rectangles and buttons; InitBonus
 * rebuilds the per-round lists and queues the intro, after which the owner drives UpdateBonus and
 * RenderBonus every frame. UpdateBonus is a state machine on iBonusSubstate, and each of its steps
 * waits on pSprite_DummyTimer, which other methods load with delays. Each pick draws a tier from
 * the math model, tallies it in per-tier counters and picked flags, and swaps in flip and glow
 * sprites for that coin. After the tally, bShouldEndBonus is set and ResetPickem clears the round
 * and resets the math model's prize list.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes {
    public class EightyEightFortunesBabyPickem {
        
        // Variables
        protected EightyEightFortunesAssetMap assetMap_EEF;
        /// <summary>
        /// Base asset map; only its colored box texture is used here, for the dimming box
        /// pSprite_Black.
        /// </summary>
        protected HydraBaseAssetMap assetMap_Base;
        /// <summary>
        /// Held as the base type; GetPickedBabyPrizeValue and ResetPickem cast it back to
        /// EightyEightFortunesMathClass, which holds because the constructor only accepts that
        /// type.
        /// </summary>
        protected PhantomMathModel mathModel;
        
        /// <summary>
        /// Palette that owns the twelve coin buttons; it stays inactive until UpdateBonus reaches
        /// substate 1 with the timer idle, and ResetPickem deactivates it again.
        /// </summary>
        protected HydraPhantomButtonPalette pPallete_CoinButtons;
        /// <summary>
        /// Buttons in coin order; a button's index equals its event ID, which HandlePickClick uses
        /// to index every per-coin array and list.
        /// </summary>
        protected PhantomArrayList<HydraPhantomButton> pList_CoinButtons;
        
        /// <summary>
        /// Never drawn; it carries queued dummy actions purely as delays, and UpdateBonus only
        /// advances a substate once ActionsComplete reports them finished. RenderBonus calls its
        /// Update each frame.
        /// </summary>
        protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_PickemInfoText = new PhantomSprite();
        protected PhantomSprite pSprite_TallyPlaque = new PhantomSprite();
        protected PhantomSprite pSprite_TallyBG = new PhantomSprite();
        protected PhantomSprite pSprite_TallyText = new PhantomSprite();
        protected PhantomSprite pSprite_TallyWonText = new PhantomSprite();
        /// <summary>
        /// Dimming layer faded to half during the tally; InitBonus also queues the coins feature
        /// sound on it.
        /// </summary>
        protected PhantomSprite pSprite_Black = new PhantomSprite();
        /// <summary>
        /// Seven burst sprites for the intro fanfare, placed at coordinate entries 7 through 13 in
        /// the constructor.
        /// </summary>
        protected PhantomSprite[] pSprite_CoinBurst = new PhantomSprite [7];
        /// <summary>
        /// The twelve clickable coins, one per entry in pRect_CoinLoops; a coin's sprite fades out
        /// when it is picked.
        /// </summary>
        protected PhantomSprite[] pSprite_CoinLoops = new PhantomSprite[12]; 
        /// <summary>
        /// Null until the first InitBonus call, which is why RenderBonus checks them. Each then
        /// holds twelve sprites, and the sprite at a picked index is replaced with one for the
        /// drawn tier.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_CoinFlips;
        protected PhantomArrayList<PhantomSprite> pList_CoinGlows;
        
        /// <summary>
        /// Hit rectangles for the coins; CreateButtons uses them as button hitboxes and
        /// CreateCoinLoops centres each coin sprite in its rectangle.
        /// </summary>
        protected PhantomRect[] pRect_CoinLoops = new PhantomRect[12]; 
        
        
        /// <summary>
        /// Positions for the flip and glow sprites of each coin, indexed the same way as
        /// pRect_CoinLoops.
        /// </summary>
        protected PhantomRect[] pRect_CoinFlips = new PhantomRect[12];
        protected PhantomRect[] pRect_CoinGlows = new PhantomRect[12];
        
        
        
        
        //When a coin flip button has been pressed, these booleans are used to track which
        //prizes have been picked and, of those, how many of each have been picked
        protected bool[] bHasBeenPicked_Mini = new bool[12];
        /// <summary>
        /// Only the array for the tier drawn on a pick gets a true at that coin's index, and a
        /// picked button is disabled, so across the four arrays a coin is marked at most once per
        /// round.
        /// </summary>
        protected bool[] bHasBeenPicked_Minor = new bool[12];
        protected bool[] bHasBeenPicked_Major = new bool[12];
        protected bool[] bHasBeenPicked_Grand = new bool[12];
        /// <summary>
        /// Set in substate 2 when a tier's count reaches three and read in substate 4 to choose the
        /// tally tile and jackpot sample; ResetPickem clears them.
        /// </summary>
        protected bool bMatchThree_Mini;
        protected bool bMatchThree_Minor;
        protected bool bMatchThree_Major;
        protected bool bMatchThree_Grand;
        
        /// <summary>
        /// Display strings supplied through SetJackpotStrings; the one for the won tier is copied
        /// into pString_TallyFinal.
        /// </summary>
        protected string pString_MiniJackpot;
        protected string pString_MinorJackpot;
        protected string pString_MajorJackpot;
        protected string pString_GrandJackpot;
        /// <summary>
        /// Text shown by pSprite_TallyWonText; ResetPickem leaves it in place.
        /// </summary>
        protected string pString_TallyFinal;
        
        /// <summary>
        /// Step of the bonus: -1 before InitBonus, 0 intro, 1 waiting for a pick, 2 resolving a
        /// pick, 4 showing the tally, 5 ending. ResetPickem does not change it; InitBonus sets it
        /// back to 0.
        /// </summary>
        public int iBonusSubstate = -1;
        /// <summary>
        /// Set true in substate 5 for the owner to read; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool bShouldEndBonus;
        /// <summary>
        /// Tier of the matched jackpot, 0 Mini, 1 Minor, 2 Major, 3 Grand, or -1 before any win;
        /// ResetPickem leaves it set, so the owner can still read it after bShouldEndBonus turns
        /// true.
        /// </summary>
        public int iBabyWon = -1;
        
        //These are used to talley up how many baby Bonus instances have been won 
        public bool bCheatPickem;
        /// <summary>
        /// Per-tier pick counts for the round; a count of two lights the glows on that tier's coins
        /// and a count of three ends the picking.
        /// </summary>
        protected int iBabyCount_Mini;
        protected int iBabyCount_Minor;
        protected int iBabyCount_Major;
        protected int iBabyCount_Grand;
        
        //Used for InstaSpins
        private bool bInstaSpinsEnabled;
        
        /// <summary>
        /// Index of the last coin picked and, in the next field, the tier drawn for it; both are
        /// written in HandlePickClick.
        /// </summary>
        protected int iCurrentButtonPicked = -1;
        protected int iCurrentBabyPickedValue;
        
        //This is the prize list that the bonus will pull its values from
        //to determine how many baby pickem prizes have been won
        
        protected PhantomArrayList<int> pList_BabyPrizeValues;
        
        protected bool bMobile = true;
        
        // Constructor
        public EightyEightFortunesBabyPickem(EightyEightFortunesAssetMap assetMap, 
                                             HydraBaseAssetMap assetMapBase,
                                             bool bInstaSpins,
                                             EightyEightFortunesMathClass mathModel88F,
                                             bool bInstaspinning) {
            
            assetMap_EEF = assetMap;
            assetMap_Base = assetMapBase;
            mathModel = mathModel88F;
            // Instaspin mode comes from this argument; when set, InitBonus, HandlePickClick,
            // UpdateBonus and ResetPickem skip queuing fades, animations and timer delays, and
            // substate 1 picks a coin on its own.
            bInstaSpinsEnabled = bInstaspinning;
            
            // Set up coin burst sprite for fanfare
            pSprite_CoinBurst[0] = new PhantomSprite();
            // Each burst uses its own tile map and starts fully faded out on tile 0; InitBonus
            // fades them in and runs their tile animation.
            pSprite_CoinBurst[0].CreateFromTileMap(assetMap_EEF.pTileMap_CoinBursts[0]);
            pSprite_CoinBurst[0].SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(7));
            pSprite_CoinBurst[0].SetFadeLevel(0f);
            pSprite_CoinBurst[0].SetCurrentTile(0);
            
            pSprite_CoinBurst[1] = new PhantomSprite();
            pSprite_CoinBurst[1].CreateFromTileMap(assetMap_EEF.pTileMap_CoinBursts[1]);
            pSprite_CoinBurst[1].SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(8));
            pSprite_CoinBurst[1].SetFadeLevel(0f);
            pSprite_CoinBurst[1].SetCurrentTile(0);
            
            pSprite_CoinBurst[2] = new PhantomSprite();
            pSprite_CoinBurst[2].CreateFromTileMap(assetMap_EEF.pTileMap_CoinBursts[2]);
            pSprite_CoinBurst[2].SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(9));
            pSprite_CoinBurst[2].SetFadeLevel(0f);
            pSprite_CoinBurst[2].SetCurrentTile(0);
            
            pSprite_CoinBurst[3] = new PhantomSprite();
            pSprite_CoinBurst[3].CreateFromTileMap(assetMap_EEF.pTileMap_CoinBursts[3]);
            pSprite_CoinBurst[3].SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(10));
            pSprite_CoinBurst[3].SetFadeLevel(0f);
            pSprite_CoinBurst[3].SetCurrentTile(0);
            
            pSprite_CoinBurst[4] = new PhantomSprite();
            pSprite_CoinBurst[4].CreateFromTileMap(assetMap_EEF.pTileMap_CoinBursts[4]);
            pSprite_CoinBurst[4].SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(11));
            pSprite_CoinBurst[4].SetFadeLevel(0f);
            pSprite_CoinBurst[4].SetCurrentTile(0);
            
            pSprite_CoinBurst[5] = new PhantomSprite();
            pSprite_CoinBurst[5].CreateFromTileMap(assetMap_EEF.pTileMap_CoinBursts[5]);
            pSprite_CoinBurst[5].SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(12));
            pSprite_CoinBurst[5].SetFadeLevel(0f);
            pSprite_CoinBurst[5].SetCurrentTile(0);
            
            pSprite_CoinBurst[6] = new PhantomSprite();
            pSprite_CoinBurst[6].CreateFromTileMap(assetMap_EEF.pTileMap_CoinBursts[6]);
            pSprite_CoinBurst[6].SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(13));
            pSprite_CoinBurst[6].SetFadeLevel(0f);
            pSprite_CoinBurst[6].SetCurrentTile(0);
            
            // Set up info text asset
            pSprite_PickemInfoText.CreateFromPhantomTexture(assetMap_EEF.pTexture_InfoTextBabyPickem);
            // The info text, tally pieces and dimming box all start at fade 0, so they stay
            // invisible until InitBonus or UpdateBonus queues a fade in.
            pSprite_PickemInfoText.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(170));
            pSprite_PickemInfoText.SetFadeLevel(0.0f);
            
            // Set up the tally display at the end of the bonus
            pSprite_TallyPlaque.CreateFromPhantomTexture(assetMap_EEF.pTexture_PlaqueBorder);
            pSprite_TallyPlaque.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(183));
            pSprite_TallyPlaque.SetFadeLevel(0f);
            
            // Window sprite
            pSprite_TallyBG.CreateFromTileMap(assetMap_EEF.pTileMap_TallyBG);
            // pSprite_TallyBG and pSprite_TallyText are tile maps whose tile, 0 to 3, is chosen in
            // substate 4 to match the won tier.
            pSprite_TallyBG.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(171));
            pSprite_TallyBG.SetFadeLevel(0f);
            
            // BONUS WON text sprite
            pSprite_TallyText.CreateFromTileMap(assetMap_EEF.pTileMap_TallyText);
            pSprite_TallyText.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(172));
            pSprite_TallyText.SetFadeLevel(0f);
            
            // Text sprite for displaying the jackpot value awarded
            pSprite_TallyWonText.CreateFromText(string.Empty, assetMap_EEF.pFont_JackpotFont);
            pSprite_TallyWonText.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(173));
            // The jackpot string is drawn within the width of rectangle 173, the same entry that
            // sets its centre.
            pSprite_TallyWonText.SetDrawWithinWidth(assetMap_EEF.pCoords.GetRect(173).w);
            pSprite_TallyWonText.SetFadeLevel(0f);
            
            // Colored black box for the Pickem minigame
            pSprite_Black.CreateFromPhantomTexture(assetMap_Base.pTexture_coloredBox);
            pSprite_Black.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(190));
            pSprite_Black.SetFadeLevel(0f);
            pSprite_Black.SetScale(60f);
            
            
            // Insure that every coin has not been picked in the portion of the bonus game
            for (int i = 0; i < 12; i++) {
                // ResetPickem clears these again; the per-tier glow passes in UpdateBonus rely on
                // all of them being false when a round starts.
                bHasBeenPicked_Mini[i] = false;
                bHasBeenPicked_Minor[i] = false;
                bHasBeenPicked_Major[i] = false;
                bHasBeenPicked_Grand[i] = false;
            }
            
            // Setup coin loops rects
            pRect_CoinLoops[0] = assetMap_EEF.pCoords.GetRect(14);
            pRect_CoinLoops[1] = assetMap_EEF.pCoords.GetRect(15);
            pRect_CoinLoops[2] = assetMap_EEF.pCoords.GetRect(16);
            pRect_CoinLoops[3] = assetMap_EEF.pCoords.GetRect(17);
            pRect_CoinLoops[4] = assetMap_EEF.pCoords.GetRect(18);
            pRect_CoinLoops[5] = assetMap_EEF.pCoords.GetRect(19);
            pRect_CoinLoops[6] = assetMap_EEF.pCoords.GetRect(20);
            pRect_CoinLoops[7] = assetMap_EEF.pCoords.GetRect(21);
            pRect_CoinLoops[8] = assetMap_EEF.pCoords.GetRect(22);
            pRect_CoinLoops[9] = assetMap_EEF.pCoords.GetRect(23);
            pRect_CoinLoops[10] = assetMap_EEF.pCoords.GetRect(24);
            pRect_CoinLoops[11] = assetMap_EEF.pCoords.GetRect(25);
            
            // Setup coin flips rects
            pRect_CoinFlips[0] = assetMap_EEF.pCoords.GetRect(134);
            pRect_CoinFlips[1] = assetMap_EEF.pCoords.GetRect(135);
            pRect_CoinFlips[2] = assetMap_EEF.pCoords.GetRect(136);
            pRect_CoinFlips[3] = assetMap_EEF.pCoords.GetRect(137);
            pRect_CoinFlips[4] = assetMap_EEF.pCoords.GetRect(138);
            pRect_CoinFlips[5] = assetMap_EEF.pCoords.GetRect(139);
            pRect_CoinFlips[6] = assetMap_EEF.pCoords.GetRect(140);
            pRect_CoinFlips[7] = assetMap_EEF.pCoords.GetRect(141);
            pRect_CoinFlips[8] = assetMap_EEF.pCoords.GetRect(142);
            pRect_CoinFlips[9] = assetMap_EEF.pCoords.GetRect(143);
            pRect_CoinFlips[10] = assetMap_EEF.pCoords.GetRect(144);
            pRect_CoinFlips[11] = assetMap_EEF.pCoords.GetRect(145);
            
            // Setup coin glows rects
            pRect_CoinGlows[0] = assetMap_EEF.pCoords.GetRect(146);
            pRect_CoinGlows[1] = assetMap_EEF.pCoords.GetRect(147);
            pRect_CoinGlows[2] = assetMap_EEF.pCoords.GetRect(148);
            pRect_CoinGlows[3] = assetMap_EEF.pCoords.GetRect(149);
            pRect_CoinGlows[4] = assetMap_EEF.pCoords.GetRect(150);
            pRect_CoinGlows[5] = assetMap_EEF.pCoords.GetRect(151);
            pRect_CoinGlows[6] = assetMap_EEF.pCoords.GetRect(152);
            pRect_CoinGlows[7] = assetMap_EEF.pCoords.GetRect(153);
            pRect_CoinGlows[8] = assetMap_EEF.pCoords.GetRect(154);
            pRect_CoinGlows[9] = assetMap_EEF.pCoords.GetRect(155);
            pRect_CoinGlows[10] = assetMap_EEF.pCoords.GetRect(156);
            pRect_CoinGlows[11] = assetMap_EEF.pCoords.GetRect(157);
            
            // Both are called again from InitBonus, which replaces the objects made here; this
            // first set gives RenderBonus coin sprites to draw and a palette to update before any
            // InitBonus.
            CreateButtons();
            CreateCoinLoops();
        }
        
        // Functions
        protected void CreateButtons() {
            // A fresh list and palette on each call, so the call from InitBonus restores twelve
            // buttons after ResetPickem has emptied the list; the previous palette is dropped.
            pList_CoinButtons = new PhantomArrayList<HydraPhantomButton>();
            pPallete_CoinButtons = new HydraPhantomButtonPalette();
            
            for (int i = 0; i < pRect_CoinLoops.Length; ++i) {
                // Create the button using the hitbox for the coin loop
                HydraPhantomButton button = new HydraPhantomButton(pRect_CoinLoops[i],
                                                                   pRect_CoinLoops[i].Center(),
                                                                   null, null, null, null);
                // Every button routes to HandlePickClick; the event ID set next is the coin index
                // it reports.
                button.buttonEventHandler = HandlePickClick;
                button.SetEventID(i);
                
                pList_CoinButtons.Add(button);
                pPallete_CoinButtons.AddButton(button, false);
            }
            
            // Buttons stay inactive until substate 1, so no pick can land during the intro.
            pPallete_CoinButtons.SetActive(false);
        }
        
        protected void CreateCoinLoops() {
            //Create the coin loops
            pSprite_CoinLoops[0] = new PhantomSprite();
            // All coins share the same coin loop animation and start hidden on tile 0; InitBonus
            // fades them in and starts the animation 1500 after its start time, in the units of
            // PhantomGetTimeMS.
            pSprite_CoinLoops[0].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[0].SetCurrentTile(0);
            pSprite_CoinLoops[0].SetMidPosition(pRect_CoinLoops[0].Center());
            pSprite_CoinLoops[0].SetFadeLevel(0f);
            
            pSprite_CoinLoops[1] = new PhantomSprite();
            pSprite_CoinLoops[1].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[1].SetCurrentTile(0);
            pSprite_CoinLoops[1].SetMidPosition(pRect_CoinLoops[1].Center());
            pSprite_CoinLoops[1].SetFadeLevel(0f);
            
            pSprite_CoinLoops[2] = new PhantomSprite();
            pSprite_CoinLoops[2].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[2].SetCurrentTile(0);
            pSprite_CoinLoops[2].SetMidPosition(pRect_CoinLoops[2].Center());
            pSprite_CoinLoops[2].SetFadeLevel(0f);
            
            pSprite_CoinLoops[3] = new PhantomSprite();
            pSprite_CoinLoops[3].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[3].SetCurrentTile(0);
            pSprite_CoinLoops[3].SetMidPosition(pRect_CoinLoops[3].Center());
            pSprite_CoinLoops[3].SetFadeLevel(0f);
            
            pSprite_CoinLoops[4] = new PhantomSprite();
            pSprite_CoinLoops[4].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[4].SetCurrentTile(0);
            pSprite_CoinLoops[4].SetMidPosition(pRect_CoinLoops[4].Center());
            pSprite_CoinLoops[4].SetFadeLevel(0f);
            
            pSprite_CoinLoops[5] = new PhantomSprite();
            pSprite_CoinLoops[5].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[5].SetCurrentTile(0);
            pSprite_CoinLoops[5].SetMidPosition(pRect_CoinLoops[5].Center());
            pSprite_CoinLoops[5].SetFadeLevel(0f);
            
            pSprite_CoinLoops[6] = new PhantomSprite();
            pSprite_CoinLoops[6].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[6].SetCurrentTile(0);
            pSprite_CoinLoops[6].SetMidPosition(pRect_CoinLoops[6].Center());
            pSprite_CoinLoops[6].SetFadeLevel(0f);
            
            pSprite_CoinLoops[7] = new PhantomSprite();
            pSprite_CoinLoops[7].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[7].SetCurrentTile(0);
            pSprite_CoinLoops[7].SetMidPosition(pRect_CoinLoops[7].Center());
            pSprite_CoinLoops[7].SetFadeLevel(0f);
            
            pSprite_CoinLoops[8] = new PhantomSprite();
            pSprite_CoinLoops[8].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[8].SetCurrentTile(0);
            pSprite_CoinLoops[8].SetMidPosition(pRect_CoinLoops[8].Center());
            pSprite_CoinLoops[8].SetFadeLevel(0f);
            
            pSprite_CoinLoops[9] = new PhantomSprite();
            pSprite_CoinLoops[9].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[9].SetCurrentTile(0);
            pSprite_CoinLoops[9].SetMidPosition(pRect_CoinLoops[9].Center());
            pSprite_CoinLoops[9].SetFadeLevel(0f);
            
            pSprite_CoinLoops[10] = new PhantomSprite();
            pSprite_CoinLoops[10].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[10].SetCurrentTile(0);
            pSprite_CoinLoops[10].SetMidPosition(pRect_CoinLoops[10].Center());
            pSprite_CoinLoops[10].SetFadeLevel(0f);
            
            pSprite_CoinLoops[11] = new PhantomSprite();
            pSprite_CoinLoops[11].CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinLoop);
            pSprite_CoinLoops[11].SetCurrentTile(0);
            pSprite_CoinLoops[11].SetMidPosition(pRect_CoinLoops[11].Center());
            pSprite_CoinLoops[11].SetFadeLevel(0f);
        }
        
        /// <summary>
        /// Stores the four jackpot display strings; substate 4 shows the one for the matched tier,
        /// so these need to be set before a round reaches it, otherwise the tally shows whatever
        /// was stored last.
        /// </summary>
        public void SetJackpotStrings(string stringMini, string stringMinor,
            string stringMajor,
            string stringGrand) {
            
            pString_MiniJackpot = stringMini;
            pString_MinorJackpot = stringMinor;
            pString_MajorJackpot = stringMajor;
            pString_GrandJackpot = stringGrand;
        }
        
        public void InitBonus(){
            // Intro timeline from this start time T: bursts fade in and animate at T, the feature
            // sound is queued at T + 1000, and the info text, coin fades, coin animations and the
            // timer delay begin at T + 1500. In instaspin mode nothing is queued on the timer
            // here.
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
            iBonusSubstate = 0;
            
            // Fresh flip and glow lists replace those that ResetPickem emptied at the end of the
            // previous round.
            CreatePrizeSprites();
            CreateButtons();
            CreateCoinLoops();
            
            if(!bInstaSpinsEnabled) {
                for (int i = 0; i < 7; i++) {
                    pSprite_CoinBurst[i].SetCurrentTile(0);
                    pSprite_CoinBurst[i].QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 10f);
                    pSprite_CoinBurst[i].QueueTileMapAnimation(fCurrentTimeMS, 0, 25, 16f);
                }
                
                // Starts 1000 after T; substate 4 later fades this sound out through SetFadeOut.
                pSprite_Black.QueuePlaySound(fCurrentTimeMS + 1000f, assetMap_EEF.pSample_coins_feature_sound, true);
                // Everything queued below starts 1500 after T.
                fCurrentTimeMS += 1500f;
                
                pSprite_PickemInfoText.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 1000f);
                
                for (int i = 0; i < 12; i++) {
                    pSprite_CoinLoops[i].QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 250f);
                    pSprite_CoinLoops[i].QueueStartAnimation(fCurrentTimeMS);
                }
                
                // UpdateBonus waits for this delay to finish before leaving substate 0.
                pSprite_DummyTimer.QueueDummyAction(fCurrentTimeMS, 10f);
            }
        }
        
        /// <summary>
        /// Fills both lists with twelve hidden placeholders so every coin index exists before a
        /// pick; the placeholders use the first flip tile map and the Mini glow animation, and
        /// HandlePickClick replaces the entry at a picked index with sprites for the drawn tier.
        /// </summary>
        protected void CreatePrizeSprites() {
            pList_CoinFlips = new PhantomArrayList<PhantomSprite>();
            pList_CoinGlows = new PhantomArrayList<PhantomSprite>();
            
            
            for (int i = 0; i < pRect_CoinFlips.Length; ++i) {
                PhantomSprite flipSprite = new PhantomSprite();
                flipSprite.CreateFromTileMap(assetMap_EEF.pTileMap_CoinFlips[0]);
                flipSprite.SetMidPosition(pRect_CoinFlips[i].Center());
                flipSprite.SetFadeLevel(0.0f);
                flipSprite.SetCurrentTile(0);
                pList_CoinFlips.Add(flipSprite);
                
                PhantomSprite glowSprite = new PhantomSprite();
                glowSprite.CreateFromAnimatingTileMap(assetMap_EEF.pAnim_CoinGlow_Mini);
                glowSprite.SetMidPosition(pRect_CoinGlows[i].Center());
                glowSprite.SetFadeLevel(0f);
                glowSprite.SetCurrentTile(0);
                pList_CoinGlows.Add(glowSprite);
            }
        }
        
        /// <summary>
        /// Builds a hidden flip sprite for the drawn tier and swaps it in at the picked index; the
        /// tile map lookup reads pList_BabyPrizeValues at that index, so this runs after
        /// ReplaceBabyPrizeListAtButton.
        /// </summary>
        protected void SetupCoinFlipAnimationOnButton(int iButtonOfInterest){
            PhantomSprite flipSprite = new PhantomSprite();
            flipSprite.CreateFromTileMap(GetCorrectCoinFlipTilemap(iButtonOfInterest));
            flipSprite.SetMidPosition(pRect_CoinFlips[iButtonOfInterest].Center());
            flipSprite.SetFadeLevel(0.0f);
            flipSprite.SetCurrentTile(0);
            
            pList_CoinFlips.ReplaceAt(iButtonOfInterest, flipSprite);
        }
        
        /// <summary>
        /// Same swap for the glow; the new glow stays hidden until substate 2 finds at least two
        /// picks of its tier.
        /// </summary>
        protected void SetupCoinGlowAnimationOnButton(int iButtonOfInterest) {
            
            PhantomSprite glowSprite = new PhantomSprite();
            
            glowSprite.CreateFromAnimatingTileMap(GetCorrectCoinGlowAnimTilemap(iButtonOfInterest));
            glowSprite.SetMidPosition(pRect_CoinGlows[iButtonOfInterest].Center());
            glowSprite.SetFadeLevel(0f);
            glowSprite.SetCurrentTile(0);
            pList_CoinGlows.ReplaceAt(iButtonOfInterest, glowSprite);
        }
        
        /// <summary>
        /// Maps a tier value to a flip tile map: 0, 1 and 2 select entries 0, 1 and 2, and any
        /// other value, -1 included, selects entry 3.
        /// </summary>
        protected PhantomTileMap GetCorrectCoinFlipTilemap(int indexOfInterest) {
            
            if (pList_BabyPrizeValues.At(indexOfInterest) == 0) {
                return assetMap_EEF.pTileMap_CoinFlips[0];
            }
            else if (pList_BabyPrizeValues.At(indexOfInterest) == 1) {
                return assetMap_EEF.pTileMap_CoinFlips[1];
            }
            else if (pList_BabyPrizeValues.At(indexOfInterest) == 2) {
                return assetMap_EEF.pTileMap_CoinFlips[2];
            }
            else {
                return assetMap_EEF.pTileMap_CoinFlips[3];
            }
        }
        
        /// <summary>
        /// Same mapping for glow animations: 0 Mini, 1 Minor, 2 Major, and anything else Grand.
        /// </summary>
        protected AnimatingTileMap GetCorrectCoinGlowAnimTilemap(int indexOfInterest) {
            
            if (pList_BabyPrizeValues.At(indexOfInterest) == 0) {
                return assetMap_EEF.pAnim_CoinGlow_Mini;
            }
            else if (pList_BabyPrizeValues.At(indexOfInterest) == 1) {
                return assetMap_EEF.pAnim_CoinGlow_Minor;
            }
            else if (pList_BabyPrizeValues.At(indexOfInterest) == 2) {
                return assetMap_EEF.pAnim_CoinGlow_Major;
            }
            else {
                return assetMap_EEF.pAnim_CoinGlow_Grand;
            }
            
        } 
        
        //Implemented as a way to clear the previous coin flips when
        //a new PickemBaby list is generated.
        protected void SetupNullBabyPrizeValues() {
            // Called on every pick, so the list only ever holds the current pick's value with -1
            // at the other eleven indices. Example: after picks at coins 3 and then 7, index 7
            // holds the second tier and index 3 holds -1. Earlier picks live on in the counts and
            // picked flags, and their flip and glow sprites are not touched.
            pList_BabyPrizeValues = new PhantomArrayList<int>();
            
            int[] tempList = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
            
            for (int i = 0; i < tempList.Length; i++) {
                pList_BabyPrizeValues.Add(tempList[i]);
            }
        }
        
        protected void ReplaceBabyPrizeListAtButton(int iButtonToBeReplaced,
                                                        int iPrizeValueOfButtonReplaced){
            
            // Overwrites one entry; the index and tier come straight from HandlePickClick.
            pList_BabyPrizeValues.ReplaceAt(iButtonToBeReplaced,  
                                         iPrizeValueOfButtonReplaced);
        }
        
        
        /// <summary>
        /// Draws the tier for a pick from the math model; the value feeds CountCurrentPick and both
        /// tile map lookups, where anything other than 0, 1 or 2 counts as Grand.
        /// </summary>
        protected int GetPickedBabyPrizeValue() {
            return ((EightyEightFortunesMathClass) mathModel).GetBabyPickemPrize();
        }
        
        /// <summary>
        /// Handles a coin press from the palette or from HandleAutomatedPick.
        /// </summary>
        protected void HandlePickClick(ButtonEvent be) {
            
            // Start the coin flip animation when a button is clicked
            if (iBonusSubstate == 1) {
                float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
                int buttonEventID = be.eventID;
                iCurrentButtonPicked = buttonEventID;
                
                // The prize list is reset before this pick's tier is written, so the lookups below
                // see the new value at this index.
                SetupNullBabyPrizeValues();
                iCurrentBabyPickedValue = GetPickedBabyPrizeValue();
                ReplaceBabyPrizeListAtButton(buttonEventID, iCurrentBabyPickedValue);
                // Runs after the list update because it reads the tier from it; the two sprite
                // setups after it read the same entry.
                CountCurrentPick(buttonEventID);
                SetupCoinFlipAnimationOnButton(buttonEventID);
                SetupCoinGlowAnimationOnButton(buttonEventID);
                
                // Disabling the button keeps this coin from being picked again, and
                // HandleAutomatedPick skips disabled buttons.
                pList_CoinButtons.At(buttonEventID).SetEnabled(false);
                
                if(!bInstaSpinsEnabled) {
                    // The flip sprite fades in and plays tiles 0 to 12 while the coin sprite at
                    // the same index fades out.
                    pList_CoinFlips.At(buttonEventID).QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 10f);
                    pList_CoinFlips.At(buttonEventID).QueueTileMapAnimation(fCurrentTimeMS, 0, 12, 16f);
                    
                    // Fade out the coin at this position
                    pSprite_CoinLoops[buttonEventID].QueueFade(fCurrentTimeMS, 1.0f, 0.0f, 10f);
                    assetMap_EEF.pSample_Coin_select.Play();
                    // The flip gets 1200 before the timer delay that substate 2 waits on.
                    fCurrentTimeMS += 1200f;
                    
                    pSprite_DummyTimer.QueueDummyAction(fCurrentTimeMS, 10f);
                }
                
                // Set in instaspin mode too, where no delay was queued, so substate 2 runs on the
                // next UpdateBonus that finds the timer idle.
                iBonusSubstate = 2;
            }
        }
        
        protected void HandleAutomatedPick() {
            // Range with int arguments excludes the upper bound, so draws are 0 to 11. The loop
            // needs an enabled button to stop; with four tiers and at most two picks each before a
            // third match ends picking, a round has at most nine picks, leaving three coins
            // enabled.
            int iRand_CoinSelection = UnityEngine.Random.Range(0, 12);
            
            while (!pList_CoinButtons.At(iRand_CoinSelection).GetEnabled()) {
                iRand_CoinSelection = UnityEngine.Random.Range(0, 12);
            }
            
            // A synthetic event carrying only the coin index goes through the same path as a real
            // press.
            ButtonEvent rand = new ButtonEvent();
            rand.eventID = iRand_CoinSelection;
            HandlePickClick(rand);
        }
        
        protected void CountCurrentPick(int iButtonSelected) {
            // Adds one to the drawn tier's count and marks this coin in that tier's picked array;
            // as in the lookups, any value other than 0, 1 or 2 counts as Grand.
            if (pList_BabyPrizeValues.At(iButtonSelected) == 0) {
                iBabyCount_Mini = iBabyCount_Mini + 1;
                bHasBeenPicked_Mini[iButtonSelected] = true;
            }
            else if (pList_BabyPrizeValues.At(iButtonSelected) == 1) {
                iBabyCount_Minor = iBabyCount_Minor + 1;
                bHasBeenPicked_Minor[iButtonSelected] = true;
            }
            else if (pList_BabyPrizeValues.At(iButtonSelected) == 2) {
                iBabyCount_Major = iBabyCount_Major + 1;
                bHasBeenPicked_Major[iButtonSelected] = true;
            }
            else {
                iBabyCount_Grand = iBabyCount_Grand + 1;
                bHasBeenPicked_Grand[iButtonSelected] = true;
            }
        }
        
        public void UpdateBonus() {
            
            // The owner calls this every frame; each branch waits for the timer delays before
            // acting. Leaving substate 0 opens picking.
            if (iBonusSubstate == 0 && pSprite_DummyTimer.ActionsComplete()) {
                iBonusSubstate = 1;
            }
            else if (iBonusSubstate == 1 && pSprite_DummyTimer.ActionsComplete()) {
                // Called on every update in this substate; in instaspin mode a pick is made at
                // once, which moves to substate 2.
                pPallete_CoinButtons.SetActive(true);
                if (bInstaSpinsEnabled) {
                    HandleAutomatedPick();
                }
            } 
            else if (iBonusSubstate == 2 && pSprite_DummyTimer.ActionsComplete()){
                // Resolves the last pick once its flip delay is done.
                float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
                
                // Each tier with two or more picks has the glows of its picked coins faded in and
                // animated. Example: picks Mini, Major, Mini give a Mini count of 2 and light the
                // two Mini coins while the Major coin stays dark. These passes run again after
                // later picks, so a lit pair has its fade queued again each time.
                if (iBabyCount_Mini >= 2){
                    for (int i = 0; i < 12; ++i) {
                        if (bHasBeenPicked_Mini[i] && !bInstaSpinsEnabled) {
                            pList_CoinGlows.At(i).QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 10f);
                            pList_CoinGlows.At(i).QueueStartAnimation(fCurrentTimeMS);
                        }  
                    }
                }
                
                if (iBabyCount_Minor >= 2){
                    for (int i = 0; i < 12; ++i) {
                        if (bHasBeenPicked_Minor[i] && !bInstaSpinsEnabled) {
                            pList_CoinGlows.At(i).QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 10f);
                            pList_CoinGlows.At(i).QueueStartAnimation(fCurrentTimeMS);
                        }  
                    }
                }
                
                if (iBabyCount_Major >= 2){
                    for (int i = 0; i < 12; ++i) {
                        if (bHasBeenPicked_Major[i] && !bInstaSpinsEnabled) {
                            pList_CoinGlows.At(i).QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 10f);
                            pList_CoinGlows.At(i).QueueStartAnimation(fCurrentTimeMS);
                        }  
                    }
                } 
                
                if (iBabyCount_Grand >= 2){
                     for (int i = 0; i < 12; ++i) {
                        if (bHasBeenPicked_Grand[i] && !bInstaSpinsEnabled) {
                            pList_CoinGlows.At(i).QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 10f);
                            pList_CoinGlows.At(i).QueueStartAnimation(fCurrentTimeMS);
                        }  
                    }
                }
                
                // Only the tier just picked changed count, and none had reached three before or
                // picking would have stopped, so at most one of the four branches below is taken
                // in a round.
                if (iBabyCount_Mini >= 3 || iBabyCount_Minor >= 3 ||
                    iBabyCount_Major >= 3 || iBabyCount_Grand >= 3) {
                    iBonusSubstate = 4;
                    
                    // The jackpot hit sound plays in instaspin mode too.
                    assetMap_EEF.pSample_jackpot_hit.Play();
                    
                    if (iBabyCount_Mini >= 3) {
                        bMatchThree_Mini = true;
                        iBabyWon = 0;
                        pString_TallyFinal = pString_MiniJackpot;
                    }
                    
                    if (iBabyCount_Minor >= 3) {
                        bMatchThree_Minor = true;
                        iBabyWon = 1;
                        pString_TallyFinal = pString_MinorJackpot;
                    }
                    
                    if (iBabyCount_Major >= 3) {
                        bMatchThree_Major = true;
                        iBabyWon = 2;
                        pString_TallyFinal = pString_MajorJackpot;
                    }
                    
                    if (iBabyCount_Grand >= 3) {
                        bMatchThree_Grand = true;
                        iBabyWon = 3;
                        pString_TallyFinal = pString_GrandJackpot;
                    }
                    // Substate 4 runs 1500 after this pass, once the delay queued next completes.
                    fCurrentTimeMS += 1500f;
                      
                    if(!bInstaSpinsEnabled) {
                      pSprite_DummyTimer.QueueDummyAction(fCurrentTimeMS, 10);   
                    }
                }
                else {
                    // No match yet, so back to substate 1, where the still active palette takes
                    // the next pick.
                    iBonusSubstate = 1;
                }
            } 
            else if (iBonusSubstate == 4 && pSprite_DummyTimer.ActionsComplete()) {
                float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
                // This sample is only a default; the matched tier's flag replaces it with that
                // tier's jackpot sample.
                PhantomSample pSample_jackpot = new PhantomSample();
                
                if (bMatchThree_Mini) {
                    // The tile index equals the tier number, so Mini shows tile 0 and Grand tile 3
                    // on both the background and the text.
                    pSprite_TallyBG.SetCurrentTile(0);
                    pSprite_TallyText.SetCurrentTile(0);
                    pSample_jackpot = assetMap_EEF.pSample_mini_jackpot;
                    
                }
                
                if (bMatchThree_Minor) {
                    pSprite_TallyBG.SetCurrentTile(1);
                    pSprite_TallyText.SetCurrentTile(1);
                    pSample_jackpot = assetMap_EEF.pSample_minor_jackpot;
                }
                
                if (bMatchThree_Major) {
                    pSprite_TallyBG.SetCurrentTile(2);
                    pSprite_TallyText.SetCurrentTile(2);
                    pSample_jackpot = assetMap_EEF.pSample_major_jackpot;
                }
                
                if (bMatchThree_Grand) {
                    pSprite_TallyBG.SetCurrentTile(3);
                    pSprite_TallyText.SetCurrentTile(3);
                    pSample_jackpot = assetMap_EEF.pSample_grand_jackpot;
                }
               
                // The text is set in every mode; only the fades that reveal it are skipped in
                // instaspin mode.
                pSprite_TallyWonText.SetText(pString_TallyFinal);
                if(!bInstaSpinsEnabled) {
                    // Dims to half fade, fades the feature sound out, brings the plaque,
                    // background and both texts in together, then holds the tally for 5000 before
                    // substate 5.
                    pSprite_Black.QueueFade(fCurrentTimeMS, 0.0f, 0.5f, 250.0f);
                    assetMap_EEF.pSample_coins_feature_sound.SetFadeOut(500f);
                    pSample_jackpot.Play();
                    pSprite_TallyPlaque.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 500.0f);
                    pSprite_TallyBG.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 500.0f);
                    pSprite_TallyText.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 500.0f);
                    pSprite_TallyWonText.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, 500.0f);

                    fCurrentTimeMS += 5000f;

                    pSprite_DummyTimer.QueueDummyAction(fCurrentTimeMS, 10);
                }
                // Set regardless of mode.
                iBonusSubstate = 5;
            }
            else if (iBonusSubstate == 5 && pSprite_DummyTimer.ActionsComplete()) {
                // Flags the end for the owner and clears the round; the substate stays 5 until the
                // next InitBonus.
                bShouldEndBonus = true;
                ResetPickem();
            }
        }
        
        public void ResetPickem() {
            // Re-enables the buttons, empties the prize, button, flip and glow lists, clears
            // picked flags, match flags and counts, and fades the visible pieces out. It expects
            // InitBonus and at least one pick to have run, since it clears lists those create; the
            // next InitBonus rebuilds them.
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
            
            // The buttons are enabled before the list is emptied, since afterwards they can no
            // longer be reached through it.
            for (int i = 0; i < pList_CoinButtons.Size(); i++){
                pList_CoinButtons.At(i).SetEnabled(true);
            }
            
            pList_BabyPrizeValues.Clear();
            pList_CoinButtons.Clear();
            pList_CoinFlips.Clear();
            pList_CoinGlows.Clear();
            pPallete_CoinButtons.SetActive(false);
            
            for (int i = 0; i < 12; i++) {
                bHasBeenPicked_Mini[i] = false;
                bHasBeenPicked_Minor[i] = false;
                bHasBeenPicked_Major[i] = false;
                bHasBeenPicked_Grand[i] = false;
            }
            
            bMatchThree_Mini = false;
            bMatchThree_Minor = false;
            bMatchThree_Major = false;
            bMatchThree_Grand = false;
            
            iBabyCount_Mini = 0;
            iBabyCount_Minor = 0;
            iBabyCount_Major = 0;
            iBabyCount_Grand = 0;
            
            // Everything fades out over 1500; the dimming box and info text start from their
            // current fade level, the other pieces from 1.0.
            float fadeSpeed = 1500f;
            if(!bInstaSpinsEnabled) {
                for (int i = 0; i < 7; i++) {
                    pSprite_CoinBurst[i].QueueFade(fCurrentTimeMS, 1.0f, 0.0f, fadeSpeed);
                }
                
                for (int i = 0; i < 12; i++) {
                    pSprite_CoinLoops[i].QueueFade(fCurrentTimeMS, 1.0f, 0.0f, fadeSpeed);
                }
                pSprite_Black.QueueFade(fCurrentTimeMS, pSprite_Black.GetFadeLevel(), 0.0f, fadeSpeed);
                pSprite_TallyPlaque.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, fadeSpeed);
                pSprite_TallyBG.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, fadeSpeed);
                pSprite_TallyText.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, fadeSpeed);
                pSprite_TallyWonText.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, fadeSpeed);
                pSprite_PickemInfoText.QueueFade(fCurrentTimeMS, pSprite_PickemInfoText.GetFadeLevel(), 0.0f, fadeSpeed);
            }
            
            ((EightyEightFortunesMathClass) mathModel).ResetBabyPickemPrizeList();
        }
        
        // Render functions
        public void RenderBonus() {
            // The timer and palette are updated before any drawing, once per render. Sprites
            // follow in a fixed order: bursts, coins, flips, glows, info text, dimming box, then
            // the tally pieces, so the dimming box comes after every coin sprite and before the
            // tally.
            pSprite_DummyTimer.Update();
            pPallete_CoinButtons.Update();
            
            for (int i = 0; i < 7; i++) {
                pSprite_CoinBurst[i].Update();
                pSprite_CoinBurst[i].Draw();
            }
            
            for (int i = 0; i < 12; i++) {
                pSprite_CoinLoops[i].Update();
                pSprite_CoinLoops[i].Draw();
            }
            
            // The flip and glow lists are null until the first InitBonus, hence these checks.
            if (pList_CoinFlips != null) {
                for (int i = 0; i < pList_CoinFlips.Size(); i++) {
                    pList_CoinFlips[i].Update();
                    pList_CoinFlips[i].Draw();
                }
            }
             
            if (bCheatPickem) {
            }
            
            if (pList_CoinGlows != null) {
                for (int i = 0; i < pList_CoinGlows.Size(); i++) {
                    pList_CoinGlows[i].Update();
                    pList_CoinGlows[i].Draw();
                }
            }
            
            pSprite_PickemInfoText.Update();
            pSprite_PickemInfoText.Draw();
            
            pSprite_Black.Update();
            pSprite_Black.Draw();
            pSprite_TallyBG.Update();
            pSprite_TallyBG.Draw();
            
            pSprite_TallyPlaque.Update();
            pSprite_TallyPlaque.Draw();
            
            pSprite_TallyText.Update();
            pSprite_TallyText.Draw();
            
            pSprite_TallyWonText.Update();
            pSprite_TallyWonText.Draw();
        }
    }
}
