/*
 * Takes the game's asset map, caches its coordinate loader and uses it to place the reel plate and
 * a four-page help paychart. Calls must come in order: AttachControllerSpecificAssetMap stores the
 * map, then InitializeMediaController reads pCoords from it. Only after that can InitPaycharts or
 * GetReelPlateDrawRect run, because both read their rects through pCoords. If the attached map is
 * not an ExoticButterflyAssetMap, the cast yields null, and InitializeMediaController throws a
 * NullReferenceException when it reads pCoords.
 */
using UnityEngine;
using System.Resources;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
	public class ExoticButterflyMediaControllerHD : ExoticButterflyMediaController
	{
		/// <summary>
		/// Game-specific view of the attached asset map. It is null until
		/// AttachControllerSpecificAssetMap runs, or when the map is of another type.
		/// </summary>
		private ExoticButterflyAssetMap pAssetMap_ExoticButterfly;
		/// <summary>
		/// Coordinate loader copied from the asset map during InitializeMediaController. It is null
		/// before that call.
		/// </summary>
		private CoordLoader pCoords;

		public ExoticButterflyMediaControllerHD() : base()
		{
		}

		public override void AttachControllerSpecificAssetMap(AssetMap pAssetMap)
		{
			// The as cast gives null instead of throwing when the type does not match.
			this.pAssetMap_ExoticButterfly = pAssetMap as ExoticButterflyAssetMap;
		}

		public override void InitializeMediaController()
		{
			base.InitializeMediaController();
			this.pCoords = this.pAssetMap_ExoticButterfly.pCoords;
			this.InitSprites();
		}

		private void InitSprites()
		{
		}

		public override void InitPaycharts(HydraPaychart paychart)
		{
			base.InitPaycharts(paychart);
			// There are four pages, and the element calls below use page arguments 0 to 3.
			// Changing this count means changing those arguments too.
			int paychartPageCount = 4;
			// The payglass draws over the same rect as the reel frame (COORDS_ReelFrame, 1).
			paychart.SetPayglassDrawRect(this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_ReelFrame));
			// Every page gets the same help-page background texture.
			for (int paychartPageIndex = 0; paychartPageIndex < paychartPageCount; paychartPageIndex++)
			{
				paychart.AddPaychartPage(this.pAssetMap_ExoticButterfly.pTexture_HelpPageBackground);
			}

			// On the first page, item texture i goes to rect Help01Text(i+1). Each of the first
			// page's five items uses the arguments 0, false, 2. The item array must hold at least
			// five entries, or indexing throws.
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage01Items[0], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help01Text01), 0, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage01Items[1], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help01Text02), 0, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage01Items[2], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help01Text03), 0, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage01Items[3], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help01Text04), 0, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage01Items[4], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help01Text05), 0, false, 2);
			// The logo is drawn at the same COORDS_HelpLogo rect on every page.
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTexture_HelpLogo, this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_HelpLogo), 0, false, 2);

			// The second page (argument 1) gets four items plus the logo.
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage02Items[0], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help02Text01), 1, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage02Items[1], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help02Text02), 1, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage02Items[2], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help02Text03), 1, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage02Items[3], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help02Text04), 1, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTexture_HelpLogo, this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_HelpLogo), 1, false, 2);

			// The third page (argument 2) gets two items plus the logo.
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage03Items[0], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help03Text01), 2, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage03Items[1], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help03Text02), 2, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTexture_HelpLogo, this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_HelpLogo), 2, false, 2);

			// The fourth page (argument 3) gets three items plus the logo.
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage04Items[0], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help04Text01), 3, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage04Items[1], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help04Text02), 3, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTextures_PayglassPage04Items[2], this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Help04Text03), 3, false, 2);
			paychart.AddElementTexture(this.pAssetMap_ExoticButterfly.pTexture_HelpLogo, this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_HelpLogo), 3, false, 2);
		}

		public override PhantomRect GetReelPlateDrawRect()
		{
			// The reel plate fills the COORDS_Background rect, id 0.
			return this.pCoords.GetRect(ExoticButterflySlotEnums.COORDS_Background);
		}

		public override void UpdateAllSprites()
		{
			base.UpdateAllSprites();
		}
	}
}
