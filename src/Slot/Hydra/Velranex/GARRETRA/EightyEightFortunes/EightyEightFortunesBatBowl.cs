/*
 * Drives the pot graphic on the game screen: a base, lid, coin fill, shimmer and burst sprite,
 * plus three bat particle sprites, all built once from the asset map in the constructor. Callers
 * schedule changes by passing times in milliseconds taken from PhantomUtil.PhantomGetTimeMS, and
 * the sprites act on those queued fades, tile animations and sounds through the Update calls that
 * Draw makes. ResetBowl returns the pot to its starting look, PutLidOnBowl and
 * StartPotBurstAnimation play its closing and bursting, and the bat methods work per reel.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes {
public class EightyEightFortunesBatBowl {
	// -------------------------------------------------------------------------------- //
	//
	protected EightyEightFortunesAssetMap assetMap_EEF;

	protected PhantomSprite pSprite_PotBase = new PhantomSprite();
	protected PhantomSprite pSprite_PotLid = new PhantomSprite();
	protected PhantomSprite pSprite_PotBurst = new PhantomSprite();
	protected PhantomSprite pSprite_PotShimmer = new PhantomSprite();
	protected PhantomSprite pSprite_PotCoins = new PhantomSprite();
    /// <summary>
    /// One particle sprite per reel; SetMidPositionOnBats and StartBatAnim map iReel 1, 2 and 3 to
    /// R2, R3 and R4.
    /// </summary>
    protected PhantomSprite pSprite_BatsR2 = new PhantomSprite();
    protected PhantomSprite pSprite_BatsR3 = new PhantomSprite();
    protected PhantomSprite pSprite_BatsR4 = new PhantomSprite();

    // -------------------------------------------------------------------------------- //

    public EightyEightFortunesBatBowl(EightyEightFortunesAssetMap assetMap) {
		assetMap_EEF = assetMap;

		// One timestamp for the whole setup, so the shimmer animation is queued to start at
		// construction time.
		float fTime = PhantomUtil.PhantomGetTimeMS();

		// Each tile sprite is placed at the midpoint of a numbered coordinate from the asset map
		// and starts on tile 0.
		pSprite_PotBase.CreateFromTileMap(assetMap_EEF.pTileMap_PotBase);
		pSprite_PotBase.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(198));
		pSprite_PotBase.SetCurrentTile(0);
		pSprite_PotBase.SetFadeLevel(1.0f);

		pSprite_PotLid.CreateFromTileMap(assetMap_EEF.pTileMap_PotLid);
		pSprite_PotLid.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(200));
		pSprite_PotLid.SetCurrentTile(0);
		pSprite_PotLid.SetFadeLevel(1.0f);

        pSprite_PotShimmer.CreateFromAnimatingTileMap(assetMap_EEF.pAnim_PotShimmer);
		pSprite_PotShimmer.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(201));
		pSprite_PotShimmer.QueueStartAnimation(fTime);
		pSprite_PotShimmer.SetFadeLevel(1.0f);

		pSprite_PotCoins.CreateFromTileMap(assetMap_EEF.pTileMap_PotCoins);
		pSprite_PotCoins.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(199));
		pSprite_PotCoins.SetCurrentTile(0);
		pSprite_PotCoins.SetFadeLevel(1.0f);

		pSprite_PotBurst.CreateFromTileMap(assetMap_EEF.pTileMap_PotBurstLoop);
		pSprite_PotBurst.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(202));
		pSprite_PotBurst.SetCurrentTile(0);
		// The burst starts fully faded out; only StartPotBurstAnimation fades it in.
		pSprite_PotBurst.SetFadeLevel(0.0f);

		// All three bat sprites share coordinate 190 until SetMidPositionOnBats moves them.
		pSprite_BatsR2.CreateFromParticleSystem( assetMap_EEF.pParticle_BatsR2 );
        pSprite_BatsR2.SetMidPosition( assetMap_EEF.pCoords.GetMidPoint(190));
		pSprite_BatsR2.SetFadeLevel( 1.0f );
		
        pSprite_BatsR3.CreateFromParticleSystem( assetMap_EEF.pParticle_BatsR3 );
        pSprite_BatsR3.SetMidPosition( assetMap_EEF.pCoords.GetMidPoint(190));
		pSprite_BatsR3.SetFadeLevel( 1.0f );
		
        pSprite_BatsR4.CreateFromParticleSystem( assetMap_EEF.pParticle_BatsR4 );
        pSprite_BatsR4.SetMidPosition( assetMap_EEF.pCoords.GetMidPoint(190));
		pSprite_BatsR4.SetFadeLevel( 1.0f );
	}
	
	// -------------------------------------------------------------------------------- //

	public void AddCoinsToBowl() {
		// Steps the coin fill up one tile, with the animation starting one second from now. Tiles
		// 0 to 8 step up, so the fill stops at tile 9: tile 3 queues an animation from 3 to 4,
		// while tile 9 leaves the pot unchanged.
		int currentTile = pSprite_PotCoins.GetCurrentTile();
		if( currentTile <= 8 ) {
			currentTile++;
			pSprite_PotCoins.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1000.0f, pSprite_PotCoins.GetCurrentTile(), currentTile, 16.0f);
		}
	}

	// -------------------------------------------------------------------------------- //

	public void ResetBowl() {
		// Puts coins, lid and base back on tile 0, restarts the shimmer and fades all four from 0
		// to 1 from the same start time; the burst sprite is not touched here.
		float fTime = PhantomUtil.PhantomGetTimeMS();
		
		pSprite_PotCoins.SetCurrentTile( 0 );
		pSprite_PotLid.SetCurrentTile( 0 );
		pSprite_PotBase.SetCurrentTile( 0 );

		pSprite_PotShimmer.QueueStartAnimation(fTime);
		pSprite_PotBase.QueueFade( fTime, 0.0f, 1.0f, 10.0f );
		pSprite_PotLid.QueueFade( fTime, 0.0f, 1.0f, 10.0f );
		pSprite_PotCoins.QueueFade( fTime, 0.0f, 1.0f, 10.0f );
		pSprite_PotShimmer.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
	}

	// -------------------------------------------------------------------------------- //

	public void PutLidOnBowl(float fTime) {
		// The shimmer's stop is queued for fTime but its fade is set to 0 straight away, so it
		// vanishes on this call even when fTime lies in the future.
		pSprite_PotShimmer.QueueStopAnimation(fTime);
		pSprite_PotShimmer.SetFadeLevel(0.0f);
		// The closing sound starts half a second after the base and lid begin their matching tile
		// 0 to 11 animations.
		pSprite_PotLid.QueuePlaySound(fTime + 500.0f, assetMap_EEF.pSample_lid_closing_long, false);
		pSprite_PotBase.QueueTileMapAnimation(fTime, 0, 11, 16.0f );
		pSprite_PotLid.QueueTileMapAnimation(fTime, 0, 11, 16.0f );
	}

	// -------------------------------------------------------------------------------- //

	public void StartPotBurstAnimation( float fTime ) {

		// Rewinds the burst to tile 0 so every burst starts on its first frame, then crossfades:
		// base, lid and coins fade out while the burst fades in from the same fTime.
		pSprite_PotBurst.SetCurrentTile(0);

		pSprite_PotBase.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
		pSprite_PotLid.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
		pSprite_PotCoins.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
		
		pSprite_PotBurst.QueueFade( fTime, 0.0f, 1.0f, 10.0f);
		
		// Start Looping pot burst animation.
		pSprite_PotBurst.QueueTileMapAnimation(fTime, 0, 18, 16.0f, 3, 19, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0, 0 );

		// Fade out loop, to begin the lid splitting into sections.
		fTime += 3562.5f;
		// The two additions place the closing fade 4062.5 ms after the start; for fTime 10000 the
		// burst begins fading out at 14062.5.
		fTime += 500.0f;

		pSprite_PotBurst.QueueFade( fTime, 1.0f, 0.0f, 100.0f);

	}
	
	// -------------------------------------------------------------------------------- //

	public void SetMidPositionOnBats( PhantomPoint pPoint, int iReel ) {
        // iReel values other than 1, 2 or 3 are ignored.
        if ( iReel == 1 ) {
            pSprite_BatsR2.SetMidPosition(pPoint);
        } else if ( iReel == 2 ) {
            pSprite_BatsR3.SetMidPosition(pPoint);
        } else if ( iReel == 3 ) {
            pSprite_BatsR4.SetMidPosition(pPoint);
        }
    }
	
	// -------------------------------------------------------------------------------- //
	
	public void StartBatAnim( float startTime, int iReel ) {
		startTime += 350f; // Delay to sink through the bowl...
		
        if ( iReel == 1 ) {
            pSprite_BatsR2.QueueStartAnimation( startTime );
        } else if ( iReel == 2 ) {
			pSprite_BatsR3.QueueStartAnimation( startTime );
        } else if ( iReel == 3 ) {
			pSprite_BatsR4.QueueStartAnimation( startTime );
		}
	}

	// -------------------------------------------------------------------------------- //

	public void Draw( bool bFreeSpins ) {
		// Each sprite gets Update right before its Draw; this is the only place in the class that
		// calls Update.
		pSprite_PotBase.Update();
		pSprite_PotBase.Draw();

		pSprite_PotCoins.Update();
		pSprite_PotCoins.Draw();

		pSprite_PotLid.Update();
		pSprite_PotLid.Draw();

		pSprite_PotShimmer.Update();
		pSprite_PotShimmer.Draw();

		pSprite_PotBurst.Update();
		pSprite_PotBurst.Draw();
		
        pSprite_BatsR2.Update();
        pSprite_BatsR2.Draw();

        pSprite_BatsR3.Update();
        pSprite_BatsR3.Draw();

        pSprite_BatsR4.Update();
        pSprite_BatsR4.Draw();
	}

	// -------------------------------------------------------------------------------- //

}


} // end namespace
