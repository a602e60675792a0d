/*
 * Builds file names for per-reel, per-stop composition overlays and for seam textures, then loads
 * them through lookups supplied by the caller. The reel and stop counts fixed in the constructor
 * drive both AddAecompFilesToBeLoadedToAssetBundle, which registers the files, and
 * GetMechOverlays, which fetches them afterwards. Both must be given the same prefix and suffix so
 * the names match. Seam textures build up in a list kept on the instance.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	public class MechanicalReelLoader
	{
		int iNumberOfReelsInSlot;
		int iNumberOfReelStopsInSlot;

		AnimatingAEComposition[][][] pAeComp_MechOverlays;
		
		/// <summary>
		/// With the defaults of three reels of 22 stops, the loader registers and fetches 66
		/// compositions.
		/// </summary>
		public MechanicalReelLoader(int iNumberOfReels = 3, int iNumberOfReelStops = 22)
		{
			iNumberOfReelsInSlot = iNumberOfReels;
			iNumberOfReelStopsInSlot = iNumberOfReelStops;
			
		}
		
		public void AddAecompFilesToBeLoadedToAssetBundle(AssetConfig pAssetConfigFromBundle, int viewWidth, int viewHeight, string prefix = "Reel", string suffix = "_Reelstop" )
		{
			for(int WhichReel = 0; WhichReel < iNumberOfReelsInSlot; ++WhichReel)
			{
				for(int WhichReelstop = 0; WhichReelstop < iNumberOfReelStopsInSlot; ++WhichReelstop)
				{
					// Reel and stop numbers are one-based in the name. With the defaults, the
					// first file is Reel1_Reelstop1_AECompData and the last is
					// Reel3_Reelstop22_AECompData.
					pAssetConfigFromBundle.AddFileToLoad(new WrappedAssetData(prefix + (WhichReel + 1).ToString() + suffix + (WhichReelstop + 1).ToString() + "_AECompData" , typeof(AnimatingAEComposition), viewWidth, viewHeight));
				}
			}
		}
		
		/// <summary>
		/// Returns reel, then a single composition group, then stop. The stop array holds as many
		/// entries as the stop count passed to the constructor.
		/// </summary>
		public AnimatingAEComposition[][][] GetMechOverlays(Func<string,AnimatingAEComposition> GetAeComposition, string prefix = "Reel", string suffix = "_Reelstop"){
			// A new array replaces the stored one on every call, and the middle level always holds
			// exactly one group.
			pAeComp_MechOverlays = new AnimatingAEComposition[iNumberOfReelsInSlot][][];
			
			for(int WhichMech = 0; WhichMech < pAeComp_MechOverlays.Length; ++WhichMech)
			{
				pAeComp_MechOverlays[WhichMech] = new AnimatingAEComposition[1][];
				
				for(int WhichAEComp = 0; WhichAEComp < pAeComp_MechOverlays[WhichMech].Length; ++WhichAEComp)
				{
					pAeComp_MechOverlays[WhichMech][WhichAEComp] = new AnimatingAEComposition[iNumberOfReelStopsInSlot];
					
					for(int WhichReelStop = 0; WhichReelStop < pAeComp_MechOverlays[WhichMech][WhichAEComp].Length; ++WhichReelStop)
					{
						pAeComp_MechOverlays[WhichMech][WhichAEComp][WhichReelStop] = GetAeComposition(prefix + (WhichMech + 1).ToString() + suffix + (WhichReelStop + 1).ToString() + "_AECompData");
					}
				}
			}
			return pAeComp_MechOverlays;
		}
		
		PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();
		
		/// <summary>
		/// Each call appends to the list without clearing it, so a second call adds the textures
		/// again, and the default count of 0 adds nothing. With the default prefix and a count of
		/// 3, the names are Seam01, Seam02 and Seam03.
		/// </summary>
		public void SetListOfSeamOptions(Func<string,PhantomTexture> GetPhantomTextureFromJSON, string prefix = "Seam0", string suffix = "", int iNumberOfSeamOptions = 0)
		{
			for(int SeamOption = 0; SeamOption < iNumberOfSeamOptions; ++SeamOption)
			{
				pList_SeamOptions.Add(GetPhantomTextureFromJSON(prefix + (SeamOption + 1).ToString() + suffix));
			}
		}
		
		public PhantomArrayList<PhantomTexture> GetListOfSeamsOptions()
		{
			// Returns the field itself, so callers see any textures added later.
			return pList_SeamOptions;
		}
		
	}
}
