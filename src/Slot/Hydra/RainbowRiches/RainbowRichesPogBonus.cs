/*
 * Runs a pots-of-gold bonus round as a state machine: a particle transition plays, the scene fades
 * in, twelve pots circle a looped twelve-node path and slow to a stop, the winning pot glows, and
 * a tally of the credits won is shown before the scene transitions and fades out. Initalize sets
 * the timing and must run before the states advance; each action state queues a dummyTimer action,
 * and the wait state numbered after it uses State_WaitForDummyTimmer. The pathing manager owns the
 * pots and, through a draw callback, places the rock overlay and win glow within its draw queue.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches
{
	/////////////////////////////////////////////////////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////////////////////////////////////////////
	public class RainbowRichesPogBonus : RainbowRichesBonusFSM {
		
		private const string _LEP_DANCE_VIDEO				= "RainbowRiches_LepDanceVid.ogv";
		private const float _LEP_DANCE_DURATION = 5400.0f;
		
		private const float _TRANSITION_ANIMATION_DURATION = 1250.0f;
		private const float _TRANSITION_ANIMATION_OFFSET = 750.0f;
		
		private const float _SOUND_COLLECT_LENGTH = 2437.0f;
		
		private const float _SHOW_WIN_ANIM_DURATION = 2000.0f;
		private const float _POT_THEME_DURATION_TO_HIT = 4352.0f;
		
		/// <summary>
		/// Full laps added to every spin on top of the distance to the stop node, so even a pot
		/// already in place travels 24 moves.
		/// </summary>
		private const int _MIN_FULL_CYCLE_AMMOUNT = 2;
		
		//game state
		public const int STATE_WAIT_FOR_TRANS_IN					= 3;	
		public const int STATE_BEGIN_FADE_IN						= 4;	
		public const int STATE_FADING_BONUS_IN						= 5;	
		public const int STATE_START_SPINNING						= 6;	
		public const int STATE_WAIT_FOR_SPIN_COMPLETION				= 7;	
		public const int STATE_SHOW_WIN_ANIM						= 8;	
		public const int STATE_WAIT_FOR_WIN_ANIM					= 9;	
		public const int STATE_SHOW_TALLY							= 10;	
		public const int STATE_WAIT_SHOW_WINNINGS					= 11;	
		public const int STATE_START_TRANS_OUT						= 12;	
		public const int STATE_WAIT_FOR_TRANS_OUT					= 13;	
		public const int STATE_BEGIN_FADING_OUT						= 14;
		public const int STATE_FADING_BONUS_OUT						= 15;
		public const int STATE_COUNT								= 16;

		private RainbowRichesAssetMap assetMap;


		private PhantomSprite pSprite_Background;
		
		private PhantomSprite pSprite_TallyScreen;
		private PhantomSprite pSprite_TallyFont;
		private PhantomSprite pSprite_TransIn;
		
		private PhantomSprite pSprite_RockOverlay;
		private PhantomSprite pSprite_WinPot;
		
		private PhantomSprite pSprite_DanceMovie;
		private PhantomSprite pSprite_LepDanceStill;
		
		private Pathing.PathingManager pathingManager;
		
		
		//cycle positions
		private int numberOfMoves;
		
		private long creditsWon;
		private long betPerLine;
		
		//Speedup varaibles
		private int targetStopLocation;
		
		private Pathing.BezierCurve sCurve;
		
		
		
		/////////////////////////////////////////////////////////////////////////////////////////////////////
		public RainbowRichesPogBonus(RainbowRichesAssetMap theAssetMap) : base(RainbowRichesPogBonus.STATE_COUNT) {
			assetMap = theAssetMap;
			
			SetupSprites();
			SetupPathing();
		   
			// The S-curve gives the normalized timing that State_StartSpinning scales onto the
			// theme length, so pots speed up and then ease into the stop.
			sCurve = Pathing.BezierCurve.CreateSCurve(0.0f, 0.75f);
			
			// Starts fully transparent; the fade-in states raise the level later.
			SetBonusFadeLevel(0.0f);
		}
		///////////////////////////////////////////////////////////////
		protected void SetupSprites() {
			pSprite_Background = CreateSprite(assetMap.pTexture_PotsBonusBkg,
					0);
		   
			pSprite_TallyScreen = CreateSprite(assetMap.pTexture_BonusTally,
					85);
		   
			pSprite_RockOverlay = CreateSprite(assetMap.pTexture_RockCoverUp,
					84);
		   
			pSprite_LepDanceStill = CreateSprite(assetMap.pTexture_LepDanceStill,
					83);
			
			pSprite_TallyFont = new PhantomSprite();
			// The text is a placeholder that State_Collect replaces with the formatted win amount.
			pSprite_TallyFont.CreateFromText("$$$", assetMap.pFont_TallyFont);
			pSprite_TallyFont.SetMidPosition(
					assetMap.coordLoader.GetMidPoint(86));
			pSprite_TallyFont.SetDrawWithinWidth(
					assetMap.coordLoader.GetRect(86).w);
		   
			pSprite_TransIn = new PhantomSprite();
			pSprite_TransIn.CreateFromParticleSystem(assetMap.pSystem_TransParticle);
			pSprite_TransIn.SetMidPositionXY(0.5f, 0.5f);
			
			pSprite_WinPot = new PhantomSprite();
			pSprite_WinPot.CreateFromAnimatingTileMap(assetMap.aeComp_PotGlowAECompData);
			pSprite_WinPot.SetMidPosition(
					assetMap.coordLoader.GetMidPoint(68));
			// Hidden until State_ShowWinAnimation, then drawn over the pot at coordinate 68, which
			// is also node 0's position.
			pSprite_WinPot.SetVisible(false);
			
			pSprite_DanceMovie = new PhantomSprite();
			pSprite_DanceMovie.SetMidPosition(
					assetMap.coordLoader.GetMidPoint(83));
			
			pController_BonusFade.SetFadeLevel(0.0f);
		}
		//////////////////////////////////
		protected void SetupPathing() {
			pathingManager = new Pathing.PathingManager();
			
			SetupPathingNodes();
			SetupPathingFollowers();
			
			//The the callback for the pathing manager to render the cover layer at the right time in the queue
			pathingManager.drawLayerCallBack = delegate(int drawingIndex) {
				// Index 8 puts the rock overlay and win glow between earlier and later layers of
				// the pathing draw, so some pots are covered by the rock and others drawn over it.
				if(drawingIndex == 8) {
					pSprite_RockOverlay.Draw();
					pSprite_WinPot.Draw();
				}
			};
		}
		///////////////////////
		private void SetupPathingFollowers()
		{
			PhantomPoint potEffectOffset = GetPathingEffectOffset();
			PhantomPoint zeroPoint = new PhantomPoint(0.0f, 0.0f);
			
			Pathing.PathingFollower follower;
			PhantomSprite tempSprite;
			
			int[] randomPogStyles = RainbowRichesSlotEnums.GetPOG_Styles();
			
			//Pre calc stuff common to all pots
			int i;
			// Every pot's effect starts at least 2000 ms from now; the random offset of up to one
			// animation length below staggers the twelve effects so they don't pulse together.
			float animationStartTime = PhantomUtil.PhantomGetTimeMS() + _SHOW_WIN_ANIM_DURATION;
			
			for(i = 0; i < 12; i++)
			{
				follower = pathingManager.CreateFollowerAtLocation(i);

				//add the effect
				tempSprite = new PhantomSprite();
				tempSprite.CreateFromAnimatingTileMap(assetMap.pAnim_PotsEffect);
				//Queue the animation for start with an offset
				tempSprite.QueueStartAnimation(animationStartTime + UnityEngine.Random.Range(0.0f, assetMap.pAnim_PotsEffect.GetAnimationDuration()));
				follower.AddChildSprite(tempSprite, potEffectOffset);
				
				//add the pot texture
				tempSprite = new PhantomSprite();
				// Pot i takes style randomPogStyles[i], so the styles array must hold at least 12
				// entries.
				tempSprite.CreateFromPhantomTexture(GetPogTexture(randomPogStyles[i]));
				follower.AddChildSprite(tempSprite, zeroPoint);
			}
		}
		///////////////////////////////////////
		private PhantomTexture GetPogTexture(int pogStyle)
		{
			// Style 2 gives gold, 1 gives silver, and any other value falls back to bronze.
			if(pogStyle == 2)
			{
				return assetMap.pTexture_PotGold;
			}
			else if(pogStyle == 1)
			{
				return assetMap.pTexture_PotSilver;
			}
			//Else
			return assetMap.pTexture_PotBronze;
		}
		///////////////////////////////////////////
		private PhantomPoint GetPathingEffectOffset() {
			PhantomPoint midPointWinPot = assetMap.coordLoader.GetMidPoint(68);
			PhantomPoint midPointPot = assetMap.coordLoader.GetMidPoint(57);
			
			// The result is the offset from coordinate 68 to coordinate 57, used to place each
			// pot's effect relative to that pot.
			midPointWinPot.x = midPointPot.x - midPointWinPot.x;
			midPointWinPot.y = midPointPot.y - midPointWinPot.y;
			
			return midPointWinPot;
		}
		//Coordinate index copied from the old config for compatability
		//Scales copied from the old config for compatability
		////////////////////////////////////////
		private void SetupPathingNodes() {
			// Node 0 is full size at the win position; scales shrink to 0.25 and grow back, so
			// pots appear to recede and return around the loop.
			pathingManager.AddNode(createPathNode(68,	1.00f));
			
			pathingManager.AddNode(createPathNode(69,	0.75f));
			pathingManager.AddNode(createPathNode(70,	0.50f));
			pathingManager.AddNode(createPathNode(71,	0.40f));
			pathingManager.AddNode(createPathNode(72,	0.30f));
			pathingManager.AddNode(createPathNode(73,	0.25f));
			
			pathingManager.AddNode(createPathNode(80,	0.25f));
			pathingManager.AddNode(createPathNode(78,	0.25f));
			pathingManager.AddNode(createPathNode(77,	0.30f));
			pathingManager.AddNode(createPathNode(76,	0.40f));
			pathingManager.AddNode(createPathNode(75,	0.50f));
			pathingManager.AddNode(createPathNode(74,	0.75f));
			
			// Links the last node back to node 0, so moves wrap around the twelve nodes.
			pathingManager.SetLastNodeToLoop();
		}
		/////////////////////////////////////////////////////////////
		private Pathing.PathingNode createPathNode(int coord, float scale) {
			Pathing.PathingNode retval = new Pathing.PathingNode();
			
			retval.SetPosition(assetMap.coordLoader.GetMidPoint(coord));
			retval.scale = scale;		
			
			return retval;
		}
		//////////////////////////////////////////////////////////////////
		protected PhantomSprite CreateSprite(PhantomTexture pTexture,
				int coordEnum) {
			PhantomSprite pSprite= new PhantomSprite();
			pSprite.CreateFromPhantomTexture(pTexture);
			pSprite.SetMidPosition(assetMap.coordLoader.GetMidPoint(coordEnum));
			return pSprite;
		}
		////////////////////
		public void Initalize(long theCreditsToBeWon, long theBetPerLine,
				bool instaSpins, int stopLocation) {
			// An instant spin skips all setup, stores no win, and jumps straight to state 0.
			if(instaSpins)
			{
				//Instant skip to end
				GotoState(0);
				return;
			}
			
			creditsWon = theCreditsToBeWon;
			betPerLine = theBetPerLine;
			
			targetStopLocation = stopLocation;
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			// DoTransition returns the time the transition animation ends, 1250 ms ahead; the 1 ms
			// dummy action then ends just after it, which releases STATE_WAIT_FOR_TRANS_IN.
			fTime = DoTransition(fTime);
			dummyTimer.QueueDummyAction(fTime, 1.0f);
			
			pSprite_TallyFont.SetVisible(false);
			pSprite_TallyScreen.SetVisible(false);
			
			
			//Start all pots at a random pot
			pathingManager.ShiftAllFollowers(UnityEngine.Random.Range(0, 10));
			pSprite_WinPot.SetVisible(false);
			
			InitDancingLep(fTime);
			
			GotoState(RainbowRichesPogBonus.STATE_WAIT_FOR_TRANS_IN);
		}
		///////////////////////////////////////////////////////////////
		public override void SetBonusFadeLevel(float fadeLevel) {
		   
			pSprite_Background.SetFadeLevel(fadeLevel);
		   
			// Squaring keeps foreground items fainter than the background during fades: at 0.5 the
			// background is 0.5 but the pots and overlays are 0.25.
			fadeLevel *= fadeLevel;//Make the opaque fade a bit more complicated, looks better with the background fade
		   
			pathingManager.SetFadeLevel(fadeLevel);
			pSprite_RockOverlay.SetFadeLevel(fadeLevel);
			pSprite_WinPot.SetFadeLevel(fadeLevel);
			pSprite_DanceMovie.SetFadeLevel(fadeLevel);
			pSprite_LepDanceStill.SetFadeLevel(fadeLevel);
			pSprite_TallyFont.SetFadeLevel(fadeLevel);
			pSprite_TallyScreen.SetFadeLevel(fadeLevel);
		}
		///////////////////////////////////////
		public override string GetName() {
			return "Pots Of Gold Bonus";
		}
		
		////////////////////////////////
		protected override void SetupStates() {
			this.states[STATE_WAIT_FOR_TRANS_IN] = State_WaitForDummyTimmer;
		   
			this.states[STATE_FADING_BONUS_IN] = State_FadingBonus;
			this.states[STATE_BEGIN_FADE_IN] = State_BeginFadeInBonus;
			
			this.states[STATE_START_SPINNING] = State_StartSpinning;
			this.states[STATE_WAIT_FOR_SPIN_COMPLETION] = State_WaitForDummyTimmer;
		   
			this.states[STATE_SHOW_WIN_ANIM] = State_ShowWinAnimation;
			this.states[STATE_WAIT_FOR_WIN_ANIM] = State_WaitForDummyTimmer;
		   
			this.states[STATE_SHOW_TALLY] = State_Collect;
			this.states[STATE_WAIT_SHOW_WINNINGS] = State_WaitForDummyTimmer;
		   
			this.states[STATE_START_TRANS_OUT] = State_TransOut;
			this.states[STATE_WAIT_FOR_TRANS_OUT] = State_WaitForDummyTimmer;
			
			this.states[STATE_BEGIN_FADING_OUT] = State_BeginFadeBonusOut;
			this.states[STATE_FADING_BONUS_OUT] = State_FadingBonus;
		}
		//////////////////////////////////
		private void State_StartSpinning() {
			assetMap.pSample_pog_Theme.Play();
			
			int i;
			
			float startTime = PhantomUtil.PhantomGetTimeMS();
			
			Pathing.PathingFollower follower = pathingManager.GetFollower(targetStopLocation);
			int currentPos = follower.GetCurrentNode().ID;
			
			
			if(currentPos == 0)
			{
				currentPos = 12;
			}
			
			// currentPos plus numberOfMoves is always a multiple of 12, so with one node per move
			// the target follower finishes on node 0. Example: node 5 gives 7 + 24 = 31 moves;
			// node 0 is treated as 12, giving 24.
			numberOfMoves = 12 - currentPos + (_MIN_FULL_CYCLE_AMMOUNT * 12);
			
			// One more point than moves, because each move spans the time between two consecutive
			// points.
			PhantomPoint[] curve = sCurve.GenerateCurve(numberOfMoves + 1);
			curve[0].y = startTime;
			
			//Work out the timing of the movements from the S curve and the theme time
			for(i = 0; i < numberOfMoves; i++)
			{
				// Point i+1 is converted to an absolute time before the difference is taken; point
				// i was converted in the previous pass, or set to startTime for i = 0. Example: a
				// normalized 0.5 becomes startTime + 2176 ms. The x field is reused to hold the
				// move's duration.
				curve[i+1].y = startTime + (curve[i+1].y* _POT_THEME_DURATION_TO_HIT);
				curve[i].x = curve[i+1].y - curve[i].y;				
				pathingManager.QueueMoveAllFollowersToNext(curve[i].y, curve[i].x);
			}
			
			// The wait state holds for the theme's full 4352 ms, which the final move is expected
			// to fit within.
			dummyTimer.QueueDummyAction(startTime, _POT_THEME_DURATION_TO_HIT);			
			
			GotoNextState();
		}
		/////////////////////////////////////////
		private void State_ShowWinAnimation() {
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_WinPot.SetVisible(true);
			pSprite_WinPot.QueueStartAnimation(fTime);
			dummyTimer.QueueDummyAction(fTime, _SHOW_WIN_ANIM_DURATION);
			GotoNextState();
		}
		///////////////////////////////////
		private void State_Collect() {
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_TallyFont.SetVisible(true);
			pSprite_TallyScreen.SetVisible(true);
			
			pSprite_TallyFont.SetFadeLevel(0.0f);
			pSprite_TallyScreen.SetFadeLevel(0.0f);
			
			// The two flags are complementary and are chosen by whether betPerLine is at least
			// 100.
			string tally = HydraUtil.GetMoneyStringFromPennies(creditsWon, true,
					(betPerLine >= 100), (betPerLine < 100), 1);
			
			pSprite_TallyFont.SetText(tally);
			// The tally text and screen fade in together over 250 ms, and the wait below lasts the
			// collect sound's 2437 ms.
			pSprite_TallyFont.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			pSprite_TallyScreen.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			
			dummyTimer.QueueDummyAction(fTime, _SOUND_COLLECT_LENGTH);
			
			GotoNextState();
		}
		////////////////////////////////////////
		private void State_TransOut() {
			float fTime = PhantomUtil.PhantomGetTimeMS();
			fTime = DoTransition(fTime);
		   
			dummyTimer.QueueDummyAction(fTime, 1.0f);

			assetMap.pSample_fairy_transition_Short.Play();

			GotoNextState();
		}

		////////////////////////////////
		public override void Update() {
			pController_BonusFade.Update();
			dummyTimer.Update();
		   
			pSprite_Background.Update();
			
			pathingManager.Update();
			pSprite_RockOverlay.Update();
			pSprite_WinPot.Update();
			
			
			
			pSprite_LepDanceStill.Update();
			pSprite_DanceMovie.Update();
		   
			pSprite_TallyScreen.Update();
			pSprite_TallyFont.Update();
		   
			pSprite_TransIn.Update();
		}
		///////////////////////////////
		public override void Render() {
			pSprite_Background.Draw();
			pSprite_LepDanceStill.Draw();
			pSprite_DanceMovie.Draw();
			// The pathing draw also renders the rock overlay and win glow through its callback, so
			// those two are not drawn separately here.
			pathingManager.Draw();
			pSprite_TallyScreen.Draw();
			pSprite_TallyFont.Draw();
			// Drawn last so the transition particles cover the whole scene.
			pSprite_TransIn.Draw();
		}
		/////////////////////////////////
		protected float DoTransition(float fTime) {
			pSprite_TransIn.QueueStartAnimation(fTime);
			// Callers queue their next step at the returned time, when the transition animation
			// has finished.
			fTime += _TRANSITION_ANIMATION_DURATION;
			return fTime;
		}
		//////////////////////
		public override void CleanUp() {
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			//Cleanup the win pot that needs to show at end
			pSprite_WinPot.ClearActionsQueue();
			// The glow animation is cleared and stopped so nothing queued for it runs after the
			// bonus ends.
			pSprite_WinPot.QueueStopAnimation(fTime);
			
			pSprite_DanceMovie.ClearActionsQueue();
			pSprite_DanceMovie.nullPointers();
			
			SetBonusFadeLevel(0.0f);
			// Resets the bonus fade to 0 and returns to state 1.
			GotoState(1);
		}
		///////////////////////////
		private void DoTestShift() {
			if(dummyTimer.ActionsComplete() && PhantomUtil.IsMouseButtonDown()) {
				float fTime = PhantomUtil.PhantomGetTimeMS();
				pathingManager.QueueMoveAllFollowersToNext(fTime, _TRANSITION_BONUS_FADE_DURATION);
				dummyTimer.QueueDummyAction(fTime, _TRANSITION_BONUS_FADE_DURATION);
			}
		}
		//////////////////////////////
		private void DoTestRepeat() {
			if(dummyTimer.ActionsComplete() && PhantomUtil.IsMouseButtonDown()) {
				GotoState(STATE_START_SPINNING);
			}
		}
		
		///////////////////////////////////
		private void InitDancingLep(float fTime) {
			
			pSprite_DanceMovie.CreateFromMovieClip(_LEP_DANCE_VIDEO, 1, 30.0f,
					assetMap.viewWidth, assetMap.viewHeight);
			
			// The movie starts once the bonus fade-in has finished.
			fTime += _TRANSITION_BONUS_FADE_DURATION;
			
			pSprite_DanceMovie.QueueStartAnimation(fTime);
			
			pSprite_LepDanceStill.SetVisible(false);
			
			// After 5400 ms of dancing, the still image appears, and at that same time the movie
			// is cut to zero fade and stopped, which swaps the movie for the still.
			fTime += _LEP_DANCE_DURATION;
			
			pSprite_LepDanceStill.QueueVisible(fTime, true);
			
			pSprite_DanceMovie.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			
			pSprite_DanceMovie.QueueStopAnimation(fTime);
		}
		
	}
}
