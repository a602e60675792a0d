/*
 * Shows a timed tally overlay. InitializeAssets builds a background box and an animated tally
 * composition whose layer 6 is replaced by a text sprite, all starting invisible. StartBonus then
 * queues the whole fade-in, hold and fade-out timeline in one call. UpdateBonus advances only the
 * hidden timer sprite, while DrawBonus updates and draws the visible sprites, and
 * GetBonusCompleted reports when the timer's last queued action has run. InitializeAssets must run
 * before StartBonus, because StartBonus reads sounds from the stored asset map.
 */
using System.Xml.Serialization;
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula{
	public class OohAahDraculaTallyBonus
	{
		/// <summary>
		/// Never drawn; it only carries the final dummy action, so GetBonusCompleted can tell when
		/// the timeline queued by StartBonus has finished.
		/// </summary>
		private PhantomSprite _pSprite_Timer = new PhantomSprite();
		private OohAahDraculaAssetMap _pAssetMap_OAD;
		
		private PhantomSprite _pSprite_Background = new PhantomSprite();
		private PhantomSprite _pSprite_Tally = new PhantomSprite();
		private PhantomSprite _pSprite_TallyFont = new PhantomSprite();
	
		public OohAahDraculaTallyBonus(bool bInstaSpinsInput)
		{
			
		}
		
		public void InitializeAssets(HydraBaseAssetMap assetMap_HydraBase, OohAahDraculaAssetMap pAssetMap_OAD)
		{
			_pAssetMap_OAD = pAssetMap_OAD;
			
			_pSprite_Background.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
			_pSprite_Background.SetMidPositionXY(0.5f, 0.5f);
			_pSprite_Background.SetScale(35f);
			_pSprite_Background.SetFadeLevel(0);
			
			
			_pSprite_TallyFont.CreateFromText(string.Empty, _pAssetMap_OAD._pFont_TallyFont);
			_pSprite_TallyFont.SetFadeLevel(0);
			_pSprite_TallyFont.SetScale(0);
			
			_pSprite_Tally.CreateFromAnimatingTileMap(_pAssetMap_OAD._aeComp_Tally.Clone());
			_pSprite_Tally.SetMidPositionXY(0.5f, 0.5f);
			_pSprite_Tally.SetFadeLevel(0);
			_pSprite_Tally.SetScale(0);
			_pSprite_Tally.GetAEComp().SetLayerDisabled(5, true);
			// The text sprite is embedded in the tally composition, so DrawBonus never draws it on
			// its own.
			_pSprite_Tally.GetAEComp().ReplaceLayerWithPhantomSprite(6, _pSprite_TallyFont, false);
		}
		
		public void UpdateBonus()
		{
			_pSprite_Timer.Update();
		}
		
		public void DrawBonus()
		{
			_pSprite_Background.Update();
			_pSprite_Background.Draw();
			
			_pSprite_Tally.Update();
			_pSprite_Tally.Draw();
		}
		
		public void StartBonus(float fTime, string sTally)
		{
			_pAssetMap_OAD._pSample_FSWin.Play();
			
			_pSprite_TallyFont.SetText(sTally);
			
			_pSprite_Background.QueueFade(fTime, 0, 1, 250f);
			
			_pSprite_Tally.QueueFade(fTime, 0, 1, 250f); 
			_pSprite_TallyFont.QueueFade(fTime, 0, 1, 250f);
			
			_pSprite_Tally.QueueScale(fTime, 0, 1, 250f); 
			_pSprite_TallyFont.QueueScale(fTime, 0, 1, 250f);
			
			// Worked timeline with fTime = 1000: everything fades and scales in from 1000. The
			// background fade-out, the tally shrink and the end sound start at 3500. The tally
			// fade-out and the timer's completion action both start at 3750.
			fTime += 2500;
			
			_pSprite_Background.QueueFade(fTime, 1, 0, 250f);
			_pSprite_Tally.QueueScale(fTime, 1, 0, 250f); 
			_pSprite_TallyFont.QueueScale(fTime, 1, 0, 250f);
			_pSprite_Tally.QueuePlaySound(fTime, _pAssetMap_OAD._pSample_FeatureEnd);
			
			fTime += 250f;
			
			_pSprite_Tally.QueueFade(fTime, 1, 0, 250f);
			_pSprite_TallyFont.QueueFade(fTime, 1, 0, 250f);
			
			_pSprite_Timer.QueueDummyAction(fTime, 1f);
		}
		
		public bool GetBonusCompleted()
		{
			if (_pSprite_Timer.ActionsComplete())
				return true;
			return false;
		}
	}
}
