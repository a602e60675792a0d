/*
 * Runs a wheel-and-trail bonus as a state machine. The constructor builds every sprite once,
 * Initalize loads the trail for the landed symbol count from the math model and starts the run,
 * and SetupStates maps each state number to its handler. The run goes through a transition, a
 * fade-in and a start press. It then loops spin, wait, move, wait until the wheel shows stop 0 or
 * 4, and finally shows the tally, transitions and fades out. Every timed step queues an action on
 * dummyTimer, which the waiting states share, and Update and Render must run every frame so the
 * queued sprite actions play out.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches
{
	/////////////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// The Road to Riches bonus: a wheel is spun again and again, each spin moving the marker along
	/// the trail of prizes, until the wheel lands on a collect stop (0 or 4). The stops come from
	/// the math model, which already knows the final prize; the bonus only shows the way there.
	/// </summary>
	public class RainbowRichesRoadBonus : RainbowRichesBonusFSM {

		/// <summary>
		/// Durations are in milliseconds, the same unit as PhantomGetTimeMS; DoTransition adds the
		/// transition length to a start time so whatever is queued next begins after it.
		/// </summary>
		private const float _TRANSITION_ANIMATION_DURATION = 1250.0f;
		private const float _WHEEL_SPIN_DURATION = 2500.0f;
		/// <summary>
		/// The marker spends this long per space, so a move of n spaces lasts n times this; five
		/// spaces take 2000 ms.
		/// </summary>
		private const float _TRAIL_STEP_DURATION = 400.0f;
		private const float _SOUND_COLLECT_LENGTH = 2437.0f;

		// The wheel has eight stops of 45 degrees; the collect stops are 0 and 4 (see
		// RainbowRichesMathModel.GetNextRRWheelStop).
		private const int _WHEEL_STOP_COUNT = 8;
		/// <summary>
		/// Gives 45 degrees, so stop n sits at n * 45 degrees of wheel rotation, e.g. stop 3 at
		/// 135.
		/// </summary>
		private const float _WHEEL_STOP_DEGREES = 360.0f / _WHEEL_STOP_COUNT;
		/// <summary>
		/// These whole turns are added to every spin, so even a spin to the current stop visibly
		/// turns the wheel.
		/// </summary>
		private const int _WHEEL_FULL_TURNS = 2;

		// Coordinates of the trail: one rect a trail space, in trail order, from this index on.
		private const int _COORD_TRAIL_FIRST = 89;
		private const int _COORD_WHEEL = 101;
		private const int _COORD_STEPS_TEXT = 102;
		private const int _COORD_START_BUTTON = 103;
		private const int _COORD_TALLY_SCREEN = 85;
		private const int _COORD_TALLY_FONT = 86;

		//game state
		public const int STATE_WAIT_FOR_TRANS_IN					= 3;
		/// <summary>
		/// The state numbers run consecutively from 3 in the order the bonus passes through them;
		/// STATE_COUNT, one past the last, sizes the state table given to the base constructor, so
		/// an added state needs a number below it.
		/// </summary>
		public const int STATE_BEGIN_FADE_IN						= 4;
		public const int STATE_FADING_BONUS_IN						= 5;
		public const int STATE_WAIT_FOR_START						= 6;
		public const int STATE_SPIN_WHEEL							= 7;
		public const int STATE_WAIT_FOR_WHEEL						= 8;
		public const int STATE_MOVE_ON_TRAIL						= 9;
		public const int STATE_WAIT_FOR_MOVE						= 10;
		public const int STATE_SHOW_TALLY							= 11;
		public const int STATE_WAIT_SHOW_WINNINGS					= 12;
		public const int STATE_START_TRANS_OUT						= 13;
		public const int STATE_WAIT_FOR_TRANS_OUT					= 14;
		public const int STATE_BEGIN_FADING_OUT						= 15;
		public const int STATE_FADING_BONUS_OUT						= 16;
		public const int STATE_COUNT								= 17;

		private RainbowRichesAssetMap assetMap;
		private RainbowRichesMathModel mathModel;

		private PhantomSprite pSprite_Background;
		private PhantomSprite pSprite_Wheel;
		private PhantomSprite pSprite_WheelBase;
		private PhantomSprite pSprite_StepsText;
		private PhantomSprite pSprite_StartButton;
		private PhantomSprite pSprite_Marker;
		private PhantomSprite pSprite_TallyScreen;
		private PhantomSprite pSprite_TallyFont;
		private PhantomSprite pSprite_TransIn;
		/// <summary>
		/// Starts as an empty array so the fade, update and render loops do nothing before
		/// SetupTrail builds the spaces, as when the constructor sets the fade level.
		/// </summary>
		private PhantomSprite[] pSprites_TrailPrizes = new PhantomSprite[0];

		/// <summary>
		/// One multiplier per trail space, in trail order, as the math model returns them for the
		/// landed symbol count.
		/// </summary>
		private PhantomArrayList<int> trailPrizes;
		/// <summary>
		/// Index of the space the marker stands on; spaces up to and including it are drawn red.
		/// </summary>
		private int trailPosition;
		/// <summary>
		/// The stop drawn for the latest spin; State_MoveOnTrail reads it to choose between moving
		/// and collecting.
		/// </summary>
		private int wheelStop;
		/// <summary>
		/// Wheel angle at rest, kept below 360 by the modulo in State_SpinWheel so each spin starts
		/// from where the last one stopped.
		/// </summary>
		private float wheelDegrees;

		private long creditsWon;
		private long betPerLine;

		/// <summary>
		/// Set by Cheat_Inialize and cleared after a pick, so Cheat_SelectStop reports only one
		/// pick per setup.
		/// </summary>
		private bool cheatSelecting;

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		public RainbowRichesRoadBonus(RainbowRichesAssetMap theAssetMap, RainbowRichesMathModel theMathModel) : base(RainbowRichesRoadBonus.STATE_COUNT) {
			assetMap = theAssetMap;
			mathModel = theMathModel;

			// SetupSprites has to run first, because SetBonusFadeLevel touches every sprite it
			// creates.
			SetupSprites();
			SetBonusFadeLevel(0.0f);
		}
		///////////////////////////////////////////////////////////////
		protected void SetupSprites() {
			pSprite_Background = new PhantomSprite();
			pSprite_Background.CreateFromPhantomTexture(assetMap.pTexture_RainbowRdBkg);
			pSprite_Background.SetMidPositionXY(0.5f, 0.5f);

			pSprite_WheelBase = CreateSprite(assetMap.pTexture_WheelBase, _COORD_WHEEL);
			pSprite_Wheel = CreateSprite(assetMap.pTexture_Wheel, _COORD_WHEEL);
			pSprite_StepsText = CreateSprite(assetMap.pTexture_StepsText, _COORD_STEPS_TEXT);
			// The marker starts on the first trail space, the same point SetTrailPosition(0) gives
			// it.
			pSprite_Marker = CreateSprite(assetMap.pTexture_LepGraphic, _COORD_TRAIL_FIRST);
			pSprite_TallyScreen = CreateSprite(assetMap.pTexture_BonusTally, _COORD_TALLY_SCREEN);

			pSprite_StartButton = new PhantomSprite();
			pSprite_StartButton.CreateFromAnimatingTileMap(assetMap.pAnim_RRStartbutton);
			pSprite_StartButton.SetMidPosition(assetMap.coordLoader.GetMidPoint(_COORD_START_BUTTON));

			pSprite_TallyFont = new PhantomSprite();
			// The placeholder text stays until State_Collect replaces it with the tally.
			pSprite_TallyFont.CreateFromText("$$$", assetMap.pFont_TallyFont);
			pSprite_TallyFont.SetMidPosition(assetMap.coordLoader.GetMidPoint(_COORD_TALLY_FONT));
			pSprite_TallyFont.SetDrawWithinWidth(assetMap.coordLoader.GetRect(_COORD_TALLY_FONT).w);

			pSprite_TransIn = new PhantomSprite();
			pSprite_TransIn.CreateFromParticleSystem(assetMap.pSystem_TransParticle);
			pSprite_TransIn.SetMidPositionXY(0.5f, 0.5f);

			pController_BonusFade.SetFadeLevel(0.0f);
		}
		//////////////////////////////////////////////////////////////////
		protected PhantomSprite CreateSprite(PhantomTexture pTexture, int coordEnum) {
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.CreateFromPhantomTexture(pTexture);
			pSprite.SetMidPosition(assetMap.coordLoader.GetMidPoint(coordEnum));
			return pSprite;
		}
		//////////////////////////////////////////////////////////////////
		/// <summary>
		/// Writes the trail's prizes (multiples of the total bet) on its spaces; the spaces the
		/// marker has passed show in red, the others in green.
		/// </summary>
		private void SetupTrail(int iSymbolsLanded) {
			// The number of spaces is the size of this list, so each space i needs a coordinate at
			// _COORD_TRAIL_FIRST + i.
			trailPrizes = mathModel.GetRoadMultList(iSymbolsLanded);
			pSprites_TrailPrizes = new PhantomSprite[trailPrizes.Size()];
			for (int i = 0; i < pSprites_TrailPrizes.Length; i++)
			{
				pSprites_TrailPrizes[i] = new PhantomSprite();
				// Every space is built in green first; SetTrailPosition(0) then recolours space 0
				// red.
				pSprites_TrailPrizes[i].CreateFromText(trailPrizes.At(i) + "X", assetMap.pFont_RoadToRichesGreen);
				pSprites_TrailPrizes[i].SetMidPosition(assetMap.coordLoader.GetMidPoint(_COORD_TRAIL_FIRST + i));
				pSprites_TrailPrizes[i].SetDrawWithinWidth(assetMap.coordLoader.GetRect(_COORD_TRAIL_FIRST + i).w);
			}
			SetTrailPosition(0);
		}
		//////////////////////////////////////////////////////////////////
		private void SetTrailPosition(int position) {
			trailPosition = position;
			// Each space's text is rebuilt in its colour; position 3 paints spaces 0 to 3 red and
			// the rest green.
			for (int i = 0; i < pSprites_TrailPrizes.Length; i++)
			{
				pSprites_TrailPrizes[i].CreateFromText(trailPrizes.At(i) + "X",
					i <= trailPosition ? assetMap.pFont_RoadToRichesRed : assetMap.pFont_RoadToRichesGreen);
			}
			// The marker snaps to the new space; State_MoveOnTrail queues the animated walk after
			// this call.
			pSprite_Marker.SetMidPosition(assetMap.coordLoader.GetMidPoint(_COORD_TRAIL_FIRST + trailPosition));
		}
		////////////////////
		public void Initalize(long theCreditsToBeWon, long theBetPerLine,
				bool instaSpins, int iSymbolsLanded) {
			// Instant spins skip the whole bonus; the win was fixed when it was queued.
			if(instaSpins)
			{
				GotoState(STATE_COMPLETE);
				return;
			}

			// The tally shows this amount as passed in, not a sum of trail prizes.
			creditsWon = theCreditsToBeWon;
			betPerLine = theBetPerLine;

			SetupTrail(iSymbolsLanded);
			// Resetting the angle keeps the stored angle and the drawn rotation in step for the
			// first spin.
			wheelDegrees = 0.0f;
			pSprite_Wheel.SetRotation(wheelDegrees);

			// The tally is hidden and the start button shown on every run, since the previous run
			// left them the other way round.
			pSprite_TallyFont.SetVisible(false);
			pSprite_TallyScreen.SetVisible(false);
			pSprite_StartButton.SetVisible(true);

			float fTime = PhantomUtil.PhantomGetTimeMS();
			// DoTransition returns the time the transition ends, and a 1 ms dummy action queued at
			// that time keeps the waiting state from moving on before then.
			fTime = DoTransition(fTime);
			dummyTimer.QueueDummyAction(fTime, 1.0f);

			assetMap.pSample_rr_Theme.Play();

			GotoState(RainbowRichesRoadBonus.STATE_WAIT_FOR_TRANS_IN);
		}
		///////////////////////////////////////////////////////////////
		public override void SetBonusFadeLevel(float fadeLevel) {
			pSprite_Background.SetFadeLevel(fadeLevel);

			// Everything but the background fades by the square of the level, so it trails the
			// background: at 0.5 the background is at 0.5 and the rest at 0.25.
			fadeLevel *= fadeLevel;

			pSprite_WheelBase.SetFadeLevel(fadeLevel);
			pSprite_Wheel.SetFadeLevel(fadeLevel);
			pSprite_StepsText.SetFadeLevel(fadeLevel);
			pSprite_StartButton.SetFadeLevel(fadeLevel);
			pSprite_Marker.SetFadeLevel(fadeLevel);
			pSprite_TallyFont.SetFadeLevel(fadeLevel);
			pSprite_TallyScreen.SetFadeLevel(fadeLevel);
			for (int i = 0; i < pSprites_TrailPrizes.Length; i++)
			{
				pSprites_TrailPrizes[i].SetFadeLevel(fadeLevel);
			}
		}
		///////////////////////////////////////
		public override string GetName() {
			return "Road To Riches Bonus";
		}

		////////////////////////////////
		protected override void SetupStates() {
			// Four waiting states share State_WaitForDummyTimmer and both fade states share
			// State_FadingBonus, so only the state number tells them apart.
			this.states[STATE_WAIT_FOR_TRANS_IN] = State_WaitForDummyTimmer;

			this.states[STATE_BEGIN_FADE_IN] = State_BeginFadeInBonus;
			this.states[STATE_FADING_BONUS_IN] = State_FadingBonus;

			this.states[STATE_WAIT_FOR_START] = State_WaitForStart;

			this.states[STATE_SPIN_WHEEL] = State_SpinWheel;
			this.states[STATE_WAIT_FOR_WHEEL] = State_WaitForDummyTimmer;

			this.states[STATE_MOVE_ON_TRAIL] = State_MoveOnTrail;
			// This wait has its own handler because it loops back to the spin instead of going on.
			this.states[STATE_WAIT_FOR_MOVE] = State_WaitForMove;

			this.states[STATE_SHOW_TALLY] = State_Collect;
			this.states[STATE_WAIT_SHOW_WINNINGS] = State_WaitForDummyTimmer;

			this.states[STATE_START_TRANS_OUT] = State_TransOut;
			this.states[STATE_WAIT_FOR_TRANS_OUT] = State_WaitForDummyTimmer;

			this.states[STATE_BEGIN_FADING_OUT] = State_BeginFadeBonusOut;
			this.states[STATE_FADING_BONUS_OUT] = State_FadingBonus;
		}
		//////////////////////////////////
		private void State_WaitForStart() {
			// Any mouse press starts the bonus; the press is not tested against the button's rect.
			if (PhantomUtil.IsMouseButtonDown())
			{
				assetMap.pSample_rr_Start.Play();
				pSprite_StartButton.SetVisible(false);
				GotoNextState();
			}
		}
		//////////////////////////////////
		private void State_SpinWheel() {
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// A stop is drawn for every spin, so the math model decides how many spins the run
			// takes.
			wheelStop = mathModel.GetNextRRWheelStop();

			// Whole turns plus the way round to the drawn stop, from where the wheel stands.
			float fromDegrees = wheelDegrees;
			// Example: resting at 135 degrees with stop 0 drawn, the target is 0 + 720 = 720,
			// already more than a turn past 135, so the loop adds nothing; the loop keeps the
			// target over one full turn past the start.
			float toDegrees = wheelStop * _WHEEL_STOP_DEGREES + 360.0f * _WHEEL_FULL_TURNS;
			while (toDegrees <= fromDegrees + 360.0f)
			{
				toDegrees += 360.0f;
			}
			// Stored modulo 360, so 720 becomes 0 and the next spin starts at the stop's own
			// angle.
			wheelDegrees = toDegrees % 360.0f;
			pSprite_Wheel.QueueRotation(fTime, _WHEEL_SPIN_DURATION, fromDegrees, toDegrees);

			assetMap.pSample_rr_Wheelspin.Play();
			// The dummy action lasts as long as the spin, so STATE_WAIT_FOR_WHEEL holds until the
			// wheel has stopped.
			dummyTimer.QueueDummyAction(fTime, _WHEEL_SPIN_DURATION);
			GotoNextState();
		}
		//////////////////////////////////
		/// <summary>
		/// A collect stop ends the trail; any other stop moves the marker 1 to 6 spaces (stops 1-3
		/// and 5-7, the inverse of the math model's move table).
		/// </summary>
		private void State_MoveOnTrail() {
			if (wheelStop == 0 || wheelStop == 4)
			{
				GotoState(STATE_SHOW_TALLY);
				return;
			}

			// Example: stop 6 gives a move of 5 and stop 3 a move of 3.
			int move = (wheelStop < 4) ? wheelStop : wheelStop - 1;
			// Clamped to the last space, so a long move near the end stops there, and a marker
			// already on it moves 0 spaces with a zero-length wait.
			int target = Math.Min(trailPosition + move, pSprites_TrailPrizes.Length - 1);
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Only spaces actually walked count: from space 2 with a move of 5 on a ten-space
			// trail, 5 * 400 = 2000 ms.
			float fDuration = (target - trailPosition) * _TRAIL_STEP_DURATION;

			// The start point is read before SetTrailPosition snaps the marker to the target, so
			// QueueMove can animate from the old space.
			PhantomPoint from = assetMap.coordLoader.GetMidPoint(_COORD_TRAIL_FIRST + trailPosition);
			SetTrailPosition(target);
			pSprite_Marker.QueueMove(fTime, from, assetMap.coordLoader.GetMidPoint(_COORD_TRAIL_FIRST + target), fDuration);

			assetMap.pSample_rr_Trail_Update.Play();
			dummyTimer.QueueDummyAction(fTime, fDuration);
			GotoNextState();
		}
		//////////////////////////////////
		private void State_WaitForMove() {
			if (dummyTimer.ActionsComplete())
			{
				// The wheel is spun again until it lands on a collect stop.
				GotoState(STATE_SPIN_WHEEL);
			}
		}
		///////////////////////////////////
		private void State_Collect() {
			float fTime = PhantomUtil.PhantomGetTimeMS();

			assetMap.pSample_rr_Trail_Collect.Play();

			pSprite_TallyFont.SetVisible(true);
			pSprite_TallyScreen.SetVisible(true);
			pSprite_TallyFont.SetFadeLevel(0.0f);
			pSprite_TallyScreen.SetFadeLevel(0.0f);

			// creditsWon is formatted as pennies; the two flags are opposites chosen by whether
			// betPerLine is at least 100.
			string tally = HydraUtil.GetMoneyStringFromPennies(creditsWon, true,
					(betPerLine >= 100), (betPerLine < 100), 1);

			pSprite_TallyFont.SetText(tally);
			// Both tally sprites fade in over 250 ms from the zero level set just above, so they
			// do not show at full strength first.
			pSprite_TallyFont.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			pSprite_TallyScreen.QueueFade(fTime, 0.0f, 1.0f, 250.0f);

			// The wait matches the collect sound's length, so the tally stays up while it plays.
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
		/////////////////////////////////
		protected float DoTransition(float fTime) {
			pSprite_TransIn.QueueStartAnimation(fTime);
			fTime += _TRANSITION_ANIMATION_DURATION;
			return fTime;
		}

		////////////////////////////////
		/// <summary>
		/// Shows the trail for 3 symbols so that a tester can pick the space the next trail bonus
		/// is to end on (see Cheat_SelectStop).
		/// </summary>
		public void Cheat_Inialize() {
			// Builds the trail without the start button, tally or any state change, and sets full
			// fade so its spaces can be seen and touched.
			SetupTrail(3);
			cheatSelecting = true;
			SetBonusFadeLevel(1.0f);
		}
		////////////////////////////////
		/// <summary>
		/// While a cheat selection runs, a touch on a trail space picks it: true, with the space's
		/// index as the final prize of the next trail bonus.
		/// </summary>
		public bool Cheat_SelectStop(out int finalStop) {
			finalStop = 0;
			// Nothing is picked unless a selection is open and the mouse button is down.
			if (!cheatSelecting || !PhantomUtil.IsMouseButtonDown())
			{
				return false;
			}

			PhantomPoint touch = PhantomUtil.GetCurrentMouseCoord();
			// The first space whose rect holds the touch wins; a touch outside every space leaves
			// the selection open, and finalStop stays 0 on false, so callers must check the
			// result.
			for (int i = 0; i < pSprites_TrailPrizes.Length; i++)
			{
				if (assetMap.coordLoader.GetRect(_COORD_TRAIL_FIRST + i).Contains(touch))
				{
					finalStop = i;
					cheatSelecting = false;
					return true;
				}
			}
			return false;
		}

		////////////////////////////////
		public override void Update() {
			// Every sprite is updated on each call, so their queued fades, moves, rotations and
			// animations advance.
			pController_BonusFade.Update();
			dummyTimer.Update();

			pSprite_Background.Update();
			pSprite_WheelBase.Update();
			pSprite_Wheel.Update();
			pSprite_StepsText.Update();
			pSprite_StartButton.Update();
			pSprite_Marker.Update();
			for (int i = 0; i < pSprites_TrailPrizes.Length; i++)
			{
				pSprites_TrailPrizes[i].Update();
			}
			pSprite_TallyScreen.Update();
			pSprite_TallyFont.Update();
			pSprite_TransIn.Update();
		}
		///////////////////////////////
		public override void Render() {
			// Drawn back to front: trail text, then the marker over it, the wheel base under the
			// wheel, and the tally above all but the transition.
			pSprite_Background.Draw();
			for (int i = 0; i < pSprites_TrailPrizes.Length; i++)
			{
				pSprites_TrailPrizes[i].Draw();
			}
			pSprite_Marker.Draw();
			pSprite_WheelBase.Draw();
			pSprite_Wheel.Draw();
			pSprite_StepsText.Draw();
			pSprite_StartButton.Draw();
			pSprite_TallyScreen.Draw();
			pSprite_TallyFont.Draw();
			// The transition is drawn last so it covers the whole bonus.
			pSprite_TransIn.Draw();
		}
		//////////////////////
		public override void CleanUp() {
			// Queued rotations and marker moves are dropped, so an unfinished one does not play
			// out when the bonus next starts.
			pSprite_Wheel.ClearActionsQueue();
			pSprite_Marker.ClearActionsQueue();
			SetBonusFadeLevel(0.0f);
			GotoState(STATE_IDLE);
		}
	}
}
