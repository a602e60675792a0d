/*
 * Plays the big-win celebration using a particle sprite and the countup, and picks the free-spin
 * or base set from m_bDoingFreeSpins on each call. The constructor builds both sprites from
 * particle systems in the asset map, so that map's assets must already be initialized.
 * HandleMainAreaTextures starts the sprite and fades the countup in. StopMainAreaCelebrations
 * fades the countup out, then shrinks the sprite and kills its particles. Update and
 * DrawMainAreaCelebrations drive both sprites every frame.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SuperMultiPayHD
{
	public class HydraSuperMultiPayHDSlotCelebrations : HydraGPlusFiveByThreeSlotCelebrations
	{
		protected HydraSuperMultiPayHDAssetMap				assetMap_SMP;
		protected PhantomRect								pRect_BigWinFont;
		protected PhantomRect								pRect_FSBigWinFont;

		protected PhantomSprite pSprite_BaseBigWin = new PhantomSprite();
		protected PhantomSprite pSprite_FSBigWin = new PhantomSprite();

		protected const float FLOAT_ONE = 1.0f;
		protected const float FLOAT_ZERO = 0.0f;

		public HydraSuperMultiPayHDSlotCelebrations( bool showingCash, HydraSuperMultiPayHDAssetMap assetMap ) : base( showingCash )
		{
			assetMap_SMP = assetMap;

			SetupBigWin();
		}

		protected virtual void SetupBigWin()
		{
			pRect_BigWinFont = assetMap_SMP.cl_SuperMultiPayHD.GetRect( 9 );
			pRect_FSBigWinFont = assetMap_SMP.cl_SuperMultiPayHD.GetRect( 8 );
			
			pSprite_BaseBigWin.CreateFromParticleSystem( assetMap_SMP.pPart_BigWin );
			pSprite_BaseBigWin.SetMidPosition( new PhantomPoint( FLOAT_ONE / 2, FLOAT_ONE / 2 ) );

			pSprite_FSBigWin.CreateFromParticleSystem( assetMap_SMP.pPart_FSBigWin );
			pSprite_FSBigWin.SetMidPosition( new PhantomPoint( FLOAT_ONE / 2, FLOAT_ONE / 2 ) );
		}

		protected override void HandleMainAreaTextures()
		{
			bool bHasSetupCountup = false;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float FADE_IN_TIME = 250.0f;
			float FADE_DURATION = 312.5f;
			PhantomRect pRect = m_bDoingFreeSpins ? pRect_FSBigWinFont : pRect_BigWinFont;
			PhantomSprite pSprite = m_bDoingFreeSpins ? pSprite_FSBigWin : pSprite_BaseBigWin;

			// Only BIG_WIN starts anything; other levels leave bHasSetupCountup false. For a start
			// at time t, the sprite starts at t and the countup fades in from t+312.5 to t+562.5
			// ms.
			if( iCurrentCelebrationLevel == (byte)CELEBRATION_LEVEL.BIG_WIN )
			{
				pSprite.SetScale( FLOAT_ONE );
				pSprite.QueueStartAnimation( fTime );
				bHasSetupCountup = true;

				fTime += FADE_DURATION;
			}
			
			if( bHasSetupCountup && pSprite_CelebrationCountup != null )
			{
				pSprite_CelebrationCountup.ClearActionsQueue();
				pSprite_CelebrationCountup.SetMidPosition( pRect.Center() );
				pSprite_CelebrationCountup.QueueFade( fTime, pSprite_CelebrationCountup.GetFadeLevel(), FLOAT_ONE, FADE_IN_TIME );
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			const float FADE_OUT_TIME = 250.0f;
			PhantomSprite pSprite = m_bDoingFreeSpins ? pSprite_FSBigWin : pSprite_BaseBigWin;

			if( pSprite_CelebrationCountup != null )
			{
				pSprite_CelebrationCountup.ClearActionsQueue();
				pSprite_CelebrationCountup.QueueFade( fTime, pSprite_CelebrationCountup.GetFadeLevel(), FLOAT_ZERO, FADE_OUT_TIME );
				// With a countup present, a stop at t fades it out until t+250. The sprite then
				// shrinks from 1 to 0 until t+500, and its particles die at t+500. Without a
				// countup, every step happens 250 ms earlier.
				fTime += FADE_OUT_TIME;
			}
			
			pSprite.QueueStopAnimation( fTime );
			pSprite.QueueScale( fTime, FLOAT_ONE, FLOAT_ZERO, FADE_OUT_TIME );
			pSprite.QueueKillParticles( fTime + FADE_OUT_TIME );
		}

		public override void Update()
		{
			base.Update();
			pSprite_BaseBigWin.Update();
			pSprite_FSBigWin.Update();
		}

		public override void DrawMainAreaCelebrations()
		{
			pSprite_BaseBigWin.Draw();
			pSprite_FSBigWin.Draw();

			base.DrawMainAreaCelebrations();
		}
	}
}
