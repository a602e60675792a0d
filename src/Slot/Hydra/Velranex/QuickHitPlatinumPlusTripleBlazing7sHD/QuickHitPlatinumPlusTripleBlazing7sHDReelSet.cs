/*
 * Draws a five-reel set with the outer reels first and the centre reel last, so inner reels
 * overlap outer ones. Two symbol passes run, separated by the optional hooks
 * renderAfterFirstSymbolsLayer and renderAfterSecondSymbolsLayer.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD {
	public class QuickHitPlatinumPlusTripleBlazing7sHDReelSet : QuickHitPlatinum.QuickHitPlatinumReelSet {
		public QuickHitPlatinumPlusTripleBlazing7sHDReelSet(bool _bAllowMultipleScatterPays) : base(_bAllowMultipleScatterPays){}

		public override void Render(){
			if(bIsVisible){
				RenderAttachedSprite(pSprite_Underlay);

				// Order 0 and 4, then 1 and 3, then 2 keeps each pass symmetric, with reel 2 on
				// top.
				pListReels.At(0).RenderSymbols(false);	//0
				pListReels.At(4).RenderSymbols(false);	//4

				pListReels.At(1).RenderSymbols(false);	//1
				pListReels.At(3).RenderSymbols(false);	//3

				pListReels.At(2).RenderSymbols(false);

				if(renderAfterFirstSymbolsLayer != null){
					renderAfterFirstSymbolsLayer();
				}

				pListReels.At(0).RenderSymbols(true);	//0
				pListReels.At(4).RenderSymbols(true);	//4

				pListReels.At(1).RenderSymbols(true);	//1
				pListReels.At(3).RenderSymbols(true);	//3

				pListReels.At(2).RenderSymbols(true);

				if(renderAfterSecondSymbolsLayer != null){
					renderAfterSecondSymbolsLayer();
				}
			}
		}
	}
}
