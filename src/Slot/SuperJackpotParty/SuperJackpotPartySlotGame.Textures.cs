/*
 * Builds the game's PhantomTexture drawables by overriding InitPhantomTextures: the base version
 * runs first, then each drawable is made by wrapping one of the game's texture fields with a draw
 * size and, for atlas images, a PhantomRect that picks out one region. The character sprites, the
 * six-frame mallet tilemap and the malletPoints table are built only when
 * CONFIG_useReducedGraphics is true. Everything after that block is built on every call: the logo,
 * the help pages, the transition letters, the balloons, the bonus icons with their gray variants,
 * the pay table buttons and the whack bonus pieces. Each constructor reads its texture field at
 * the moment this method runs, and the result is stored in a field or array slot of this class.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
	{
		//////////////////////////////////////////////////////
		//////////	PHANTOM TEXTURES ////////////////////////
		//////////////////////////////////////////////////////
		public override void InitPhantomTextures()
		{
			// This runs before any assignment below. Any of these fields that the base class also
			// sets end up holding the value assigned here.
			base.InitPhantomTextures();
			
			// **********************************
			// ***** Shared Character Reels *****
			// **********************************
			
			if ( CONFIG_useReducedGraphics )
			{
			  // This branch runs only when CONFIG_useReducedGraphics is true. Otherwise ptTiffany,
			  // ptJordy, ptJohn, WhackMalletIrrTilemap and malletPoints are not written by this
			  // method and keep whatever they held before. All three character sprites are cut
			  // from textureStaticParty, and their rectangles all start at 0.0 on the second axis.
			  ptTiffany = new PhantomTexture(textureStaticParty, 0.0625f, 0.24444444f, new PhantomRect(0.7167969f, 0.0f, 0.15625f, 0.6875f));
			  ptJordy = new PhantomTexture(textureStaticParty, 0.11328125f, 0.2361111f, new PhantomRect(0.2734375f, 0.0f, 0.28320312f, 0.6640625f));
			  // ptJohn's rectangle starts at the atlas origin (0.0, 0.0), and ptJordy's starts
			  // further along the first axis at 0.2734375.
			  ptJohn = new PhantomTexture(textureStaticParty, 0.075f, 0.27916667f, new PhantomRect(0.0f, 0.0f, 0.1875f, 0.78515625f));
			  
			  // The screen size is cached here for the divisions below, which turn the mallet's
			  // pixel sizes into fractions of the screen. For example, on a screen 1280 pixels
			  // wide the 204-pixel frame width becomes 204 / 1280 = 0.159375.
			  float width = SCREEN_WIDTH;
			  float height = SCREEN_HEIGHT;

				// setup the irregular tilemap for the Mallet.
				WhackMalletIrrTilemap = new IrregularTilemap();
				
				// Six frames are added in mirrored order. Frames 3, 4 and 5 repeat frames 2, 1 and
				// 0 with identical sizes, rectangles and points, so stepping through indices 0 to
				// 5 ends on the same image it started with. Frame 0 is the 204 by 510 pixel cut
				// and frame 2 the 260 by 146 one.
				WhackMalletIrrTilemap.AddFrame(new PhantomTexture(textureMallet, 204.0f / width, 510.0f / height, new PhantomRect( 0.00390625f, 0.15039062f, 0.3984375f, 0.49804688f)), new PhantomPoint(0.75f, 0.3f));
				WhackMalletIrrTilemap.AddFrame(new PhantomTexture(textureMallet, 221.0f / width, 372.0f / height, new PhantomRect( 0.5234375f, 0.001953125f, 0.43164062f, 0.36328125f)), new PhantomPoint(0.528125f, 0.26666668f));
				// Frames 2 and 3 are the same image with the same point, so the 260 by 146 cut is
				// held for two consecutive frames in the middle of the sequence.
				WhackMalletIrrTilemap.AddFrame(new PhantomTexture(textureMallet, 260.0f / width, 146.0f / height, new PhantomRect( 0.00390625f, 0.001953125f, 0.5078125f, 0.14257812f)), new PhantomPoint(0.40859374f, 0.35277778f));
				WhackMalletIrrTilemap.AddFrame(new PhantomTexture(textureMallet, 260.0f / width, 146.0f / height, new PhantomRect( 0.00390625f, 0.001953125f, 0.5078125f, 0.14257812f)), new PhantomPoint(0.40859374f, 0.35277778f));
				WhackMalletIrrTilemap.AddFrame(new PhantomTexture(textureMallet, 221.0f / width, 372.0f / height, new PhantomRect( 0.5234375f, 0.001953125f,  0.43164062f, 0.36328125f)), new PhantomPoint(0.528125f, 0.26666668f));
				WhackMalletIrrTilemap.AddFrame(new PhantomTexture(textureMallet, 204.0f / width, 510.0f / height, new PhantomRect( 0.00390625f, 0.15039062f, 0.3984375f, 0.49804688f)), new PhantomPoint(0.75f, 0.3f));
				
				//The position of every end point for each column.
				malletPoints[ 0, 0 ] = new PhantomPoint( 0.528125f, 0.26666668f ); 
				// Row 0 repeats, in order, the points passed with frames 1 to 5 of the tilemap. In
				// every row, entries 0 and 3 are equal, entries 1 and 2 are equal, and entry 4 is
				// always (0.75, 0.3), the point used by frames 0 and 5. Only the first two
				// distinct points change from row to row.
				malletPoints[ 0, 1 ] = new PhantomPoint( 0.40859374f, 0.35277778f ); 
				malletPoints[ 0, 2 ] = new PhantomPoint( 0.40859374f, 0.35277778f ); 
				malletPoints[ 0, 3 ] = new PhantomPoint( 0.528125f, 0.26666668f ); 
				malletPoints[ 0, 4 ] = new PhantomPoint( 0.75f, 0.3f );
				
				// Row 1 keeps row 0's second coordinates (0.26666668 and 0.35277778) and moves
				// only the first coordinates: from 0.528125 to 0.6125 for entries 0 and 3, and
				// from 0.40859374 to 0.5210937 for entries 1 and 2.
				malletPoints[ 1, 0 ] = new PhantomPoint( 0.6125f, 0.26666668f ); 
				malletPoints[ 1, 1 ] = new PhantomPoint( 0.5210937f, 0.35277778f ); 
				malletPoints[ 1, 2 ] = new PhantomPoint( 0.5210937f, 0.35277778f ); 
				malletPoints[ 1, 3 ] = new PhantomPoint( 0.6125f, 0.26666668f ); 
				malletPoints[ 1, 4 ] = new PhantomPoint( 0.75f, 0.3f );
				
				// Row 2 changes both coordinates of entries 0 and 3, to (0.6671875, 0.30972221),
				// while its entries 1 and 2 keep the 0.35277778 second coordinate shared by rows 0
				// and 1.
				malletPoints[ 2, 0 ] = new PhantomPoint( 0.6671875f, 0.30972221f ); 
				malletPoints[ 2, 1 ] = new PhantomPoint( 0.62109375f, 0.35277778f ); 
				malletPoints[ 2, 2 ] = new PhantomPoint( 0.62109375f, 0.35277778f ); 
				malletPoints[ 2, 3 ] = new PhantomPoint( 0.6671875f, 0.30972221f ); 
				malletPoints[ 2, 4 ] = new PhantomPoint( 0.75f, 0.3f );
				
				// Rows 3 to 5 place entries 1 and 2 further along the second axis than rows 0 to
				// 2, between 0.5222222 and 0.5361111. In rows 0 to 2, entries 1 and 2 all sit at
				// 0.35277778.
				malletPoints[ 3, 0 ] = new PhantomPoint( 0.5210937f, 0.35555556f ); 
				malletPoints[ 3, 1 ] = new PhantomPoint( 0.40859374f, 0.5236111f ); 
				malletPoints[ 3, 2 ] = new PhantomPoint( 0.40859374f, 0.5236111f ); 
				malletPoints[ 3, 3 ] = new PhantomPoint( 0.5210937f, 0.35555556f ); 
				malletPoints[ 3, 4 ] = new PhantomPoint( 0.75f, 0.3f );
				
				malletPoints[ 4, 0 ] = new PhantomPoint( 0.61796874f, 0.3861111f ); 
				malletPoints[ 4, 1 ] = new PhantomPoint( 0.5179688f, 0.5361111f ); 
				malletPoints[ 4, 2 ] = new PhantomPoint( 0.5179688f, 0.5361111f ); 
				malletPoints[ 4, 3 ] = new PhantomPoint( 0.61796874f, 0.3861111f ); 
				malletPoints[ 4, 4 ] = new PhantomPoint( 0.75f, 0.3f );
				
				// Row 5 is the last one written, so the array needs at least 6 rows of 5 columns.
				// Any row or column beyond those is left unset by this method.
				malletPoints[ 5, 0 ] = new PhantomPoint( 0.6929687f, 0.36805555f ); 
				malletPoints[ 5, 1 ] = new PhantomPoint( 0.6375f, 0.5222222f ); 
				malletPoints[ 5, 2 ] = new PhantomPoint( 0.6375f, 0.5222222f ); 
				malletPoints[ 5, 3 ] = new PhantomPoint( 0.6929687f, 0.36805555f ); 
				malletPoints[ 5, 4 ] = new PhantomPoint( 0.75f, 0.3f );
			}
	
			// The logo is given only a size and no PhantomRect, unlike the atlas cut-outs below.
			// It is built on every call, whatever the reduced graphics flag says.
			m_pGameLogoTexture	= new PhantomTexture( textureLogoTitleAnimSmall, 0.59375f, 0.15555556f);
			
			// The eight help pages each wrap a whole texture and take their width and height from
			// SlotUtilityFunctions for m_eSlotType, so m_eSlotType must already hold this game's
			// slot type. The same reel plate size is used for the balloon mass and pick'em
			// backgrounds below.
			payglass1Drawable = new PhantomTexture(textureHelpScreen1, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			payglass2Drawable = new PhantomTexture(textureHelpScreen2, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			payglass3Drawable = new PhantomTexture(textureHelpScreen3, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			payglass4Drawable = new PhantomTexture(textureHelpScreen4, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			payglass5Drawable = new PhantomTexture(textureHelpScreen5, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			payglass6Drawable = new PhantomTexture(textureHelpScreen6, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			payglass7Drawable = new PhantomTexture(textureHelpScreen7, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			// The help pages are stored in separate fields, payglass1Drawable to
			// payglass8Drawable, rather than in an array. Adding a ninth page therefore needs a
			// new field, not just another line here.
			payglass8Drawable = new PhantomTexture(textureHelpScreen8, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
			// *****************************
			// ***** Bonus Extra Balloon*****
			// *****************************
			
			m_pBalloonMassTexture			= new PhantomTexture( textureBalloonMass, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));

			// Slots are filled out of numeric order (0, 1, 8, 2, 3, 5, 4, 7, 9, 6, 10, 11), but
			// each index from 0 to 11 is assigned exactly once. The order of these lines does not
			// change the result, and the array needs at least 12 entries. Each letter has its own
			// draw size and its own rectangle within textureSuperJackpotPartyTransition.
			m_pTransitionLettersTexture[ 0 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.09453125f, 0.72083336f, new PhantomRect( 0.42773438f, 0.001953125f, 0.11816406f, 0.50683594f ) );
			m_pTransitionLettersTexture[ 1 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.0765625f, 0.5361111f, new PhantomRect( 0.001953125f, 0.609375f, 0.095703125f, 0.37695312f ) );
			m_pTransitionLettersTexture[ 8 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.08359375f, 0.81666666f, new PhantomRect( 0.21972656f, 0.001953125f, 0.10449219f, 0.57421875f ) );
			m_pTransitionLettersTexture[ 2 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.0765625f, 0.46944445f, new PhantomRect( 0.18847656f, 0.5908203f, 0.095703125f, 0.33007812f ) );
			m_pTransitionLettersTexture[ 3 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.06953125f, 0.51944447f, new PhantomRect( 0.099609375f, 0.609375f, 0.08691406f, 0.36523438f ) );
			m_pTransitionLettersTexture[ 5 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.11171875f, 0.4375f, new PhantomRect( 0.4326172f, 0.5107422f, 0.13964844f, 0.3076172f ) );
			m_pTransitionLettersTexture[ 4 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.053125f, 0.6041667f, new PhantomRect( 0.3642578f, 0.5625f, 0.06640625f, 0.4248047f ) );
			m_pTransitionLettersTexture[ 7 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.07109375f, 0.8347222f, new PhantomRect( 0.12890625f, 0.001953125f, 0.08886719f, 0.58691406f ) );
			m_pTransitionLettersTexture[ 9 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.0734375f, 0.70416665f, new PhantomRect( 0.54785156f, 0.001953125f, 0.091796875f, 0.4951172f ) );
			m_pTransitionLettersTexture[ 6 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.0609375f, 0.44444445f, new PhantomRect( 0.2861328f, 0.578125f, 0.076171875f, 0.3125f ) );
			m_pTransitionLettersTexture[ 10 ] = new PhantomTexture( textureSuperJackpotPartyTransition, 0.1f, 0.8611111f, new PhantomRect( 0.001953125f, 0.001953125f, 0.125f, 0.60546875f ) );
			m_pTransitionLettersTexture[ 11 ] = new PhantomTexture( textureSuperJackpotPartyTransition, 0.0796875f, 0.79444444f, new PhantomRect( 0.32617188f, 0.001953125f, 0.099609375f, 0.55859375f ) );
			
			///// *** BONUS PartyPickem ***//////////
			m_pPartyPickemBackgroundTexture	= new PhantomTexture( texturePresentBonusBackground, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));

			// All eight balloons share the draw size 0.109375 by 0.24305555 and the rectangle size
			// 0.13671875 by 0.17089844. Only the rectangle origin differs, so they are equal-sized
			// cells cut from the same atlas as the transition letters, and indices 0 to 7 are each
			// set once.
			m_pExtraBalloonTexture[ 0 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.109375f, 0.24305555f, new PhantomRect( 0.7128906f, 0.34765625f, 0.13671875f, 0.17089844f ) );
			m_pExtraBalloonTexture[ 1 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.109375f, 0.24305555f, new PhantomRect( 0.8515625f, 0.17480469f, 0.13671875f, 0.17089844f ) );
			m_pExtraBalloonTexture[ 2 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.109375f, 0.24305555f, new PhantomRect( 0.7128906f, 0.17480469f, 0.13671875f, 0.17089844f ) );
			m_pExtraBalloonTexture[ 3 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.109375f, 0.24305555f, new PhantomRect( 0.8515625f, 0.001953125f, 0.13671875f, 0.17089844f ) );
			m_pExtraBalloonTexture[ 4 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.109375f, 0.24305555f, new PhantomRect( 0.7128906f, 0.001953125f, 0.13671875f, 0.17089844f ) );
			m_pExtraBalloonTexture[ 5 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.109375f, 0.24305555f, new PhantomRect( 0.57421875f, 0.49902344f, 0.13671875f, 0.17089844f ) );
			m_pExtraBalloonTexture[ 6 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.109375f, 0.24305555f, new PhantomRect( 0.57128906f, 0.8203125f, 0.13671875f, 0.17089844f ) );
			m_pExtraBalloonTexture[ 7 ]	= new PhantomTexture( textureSuperJackpotPartyTransition, 0.109375f, 0.24305555f, new PhantomRect( 0.4326172f, 0.8203125f, 0.13671875f, 0.17089844f ) );
			
			// ***** Bonus Character Reels *****
			
			m_pPartyRoomTexture				= new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.334375f, 0.38333333f, new PhantomRect( 0.001953125f, 0.001953125f, 0.41796875f, 0.26953125f ) );
			// Most entries from here come in pairs: a normal image and a gray one with the same
			// draw size but a different rectangle origin in textureSuperJackpotPartyBonusStuff.
			// pTexture_Partybkgrnd, further down, is built with exactly the same arguments as
			// m_pPartyRoomTexture, so the two are separate objects that draw the same region.
			pTexture_Alien_Icon = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.86328125f, 0.5175781f, 0.0703125f, 0.07128906f ) );
			pTexture_Alien_Icon_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.7910156f, 0.5175781f, 0.0703125f, 0.07128906f ) );
			pTexture_Boss_Icon = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.09861111f, new PhantomRect( 0.234375f, 0.5888672f, 0.0703125f, 0.06933594f ) );
			pTexture_Boss_Icon_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.09861111f, new PhantomRect( 0.08984375f, 0.63378906f, 0.0703125f, 0.06933594f ) );
			pTexture_Cop_Icon = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.71875f, 0.5175781f, 0.0703125f, 0.07128906f ) );
			pTexture_Cop_Icon_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.6464844f, 0.46484375f, 0.0703125f, 0.07128906f ) );
			pTexture_Dance_Bonus = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.06875f, 0.10138889f, new PhantomRect( 0.4140625f, 0.46484375f, 0.0859375f, 0.07128906f ) );
			pTexture_Dance_Bonus_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.06875f, 0.10138889f, new PhantomRect( 0.001953125f, 0.90234375f, 0.0859375f, 0.07128906f ) );
			pTexture_Multiplier_Bonus = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.0703125f, 0.10138889f, new PhantomRect( 0.091796875f, 0.4873047f, 0.087890625f, 0.07128906f ) );
			pTexture_Multiplier_Bonus_Grey = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.0703125f, 0.10138889f, new PhantomRect( 0.25195312f, 0.4423828f, 0.087890625f, 0.07128906f ) );
			pTexture_Nerd_Icon = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.57421875f, 0.46484375f, 0.0703125f, 0.07128906f ) );
			pTexture_Nerd_Icon_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.5019531f, 0.46484375f, 0.0703125f, 0.07128906f ) );
			pTexture_Nun_Icon = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.32617188f, 0.515625f, 0.0703125f, 0.07128906f ) );
			pTexture_Nun_Icon_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.25390625f, 0.515625f, 0.0703125f, 0.07128906f ) );
			pTexture_PartyFavorHat = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.06875f, 0.19444445f, new PhantomRect( 0.001953125f, 0.66796875f, 0.0859375f, 0.13671875f ) );
			pTexture_PartyFavorHatGray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.06875f, 0.19444445f, new PhantomRect( 0.001953125f, 0.5292969f, 0.0859375f, 0.13671875f ) );
			pTexture_PartyFavorHorn = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.1109375f, 0.15277778f, new PhantomRect( 0.001953125f, 0.2734375f, 0.13867188f, 0.107421875f ) );
			pTexture_PartyFavorHornGray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.1109375f, 0.15277778f, new PhantomRect( 0.7890625f, 0.40820312f, 0.13867188f, 0.107421875f ) );
			pTexture_PartyFavorNoise = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.125f, 0.1388889f, new PhantomRect( 0.82128906f, 0.1015625f, 0.15625f, 0.09765625f ) );
			pTexture_PartyFavorNoiseGray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.125f, 0.1388889f, new PhantomRect( 0.82128906f, 0.001953125f, 0.15625f, 0.09765625f ) );
			pTexture_PartyFavorPopper = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.1203125f, 0.14444445f, new PhantomRect( 0.7890625f, 0.3046875f, 0.15039062f, 0.1015625f ) );
			pTexture_PartyFavorPopperGray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.1203125f, 0.14444445f, new PhantomRect( 0.82128906f, 0.20117188f, 0.15039062f, 0.1015625f ) );
			pTexture_PartyFavorTickler = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.0984375f, 0.13333334f, new PhantomRect( 0.26757812f, 0.2734375f, 0.123046875f, 0.09375f ) );
			pTexture_PartyFavorTicklerGray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.0984375f, 0.13333334f, new PhantomRect( 0.14257812f, 0.2734375f, 0.123046875f, 0.09375f ) );
			pTexture_PartySaver = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.0859375f, 0.16527778f, new PhantomRect( 0.14257812f, 0.36914062f, 0.107421875f, 0.11621094f ) );
			pTexture_PartySavorGray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.06875f, 0.13333334f, new PhantomRect( 0.001953125f, 0.8066406f, 0.0859375f, 0.09375f ) );
			pTexture_Party_Crowd_Surprised_Frame = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.2921875f, 0.29444444f, new PhantomRect( 0.421875f, 0.25585938f, 0.36523438f, 0.20703125f ) );
			pTexture_Partybkgrnd = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.334375f, 0.38333333f, new PhantomRect( 0.001953125f, 0.001953125f, 0.41796875f, 0.26953125f ) );
			pTexture_PickAPartyFavor = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.31796876f, 0.35833332f, new PhantomRect( 0.421875f, 0.001953125f, 0.39746094f, 0.25195312f ) );
			pTexture_Punk_Icon = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.08984375f, 0.5605469f, 0.0703125f, 0.07128906f ) );
			pTexture_Punk_Icon_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.18164062f, 0.515625f, 0.0703125f, 0.07128906f ) );
			pTexture_Serg_Icon = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.34179688f, 0.4423828f, 0.0703125f, 0.07128906f ) );
			pTexture_Serg_Icon_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.10138889f, new PhantomRect( 0.34179688f, 0.36914062f, 0.0703125f, 0.07128906f ) );
			pTexture_Whack_Pooper = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.0703125f, 0.10138889f, new PhantomRect( 0.25195312f, 0.36914062f, 0.087890625f, 0.07128906f ) );
			pTexture_Whack_Pooper_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.0703125f, 0.10138889f, new PhantomRect( 0.001953125f, 0.4560547f, 0.087890625f, 0.07128906f ) );
			// The pooper has a third, yellow variant alongside its normal and gray images, at the
			// same draw and rectangle size. All three are cut from the first-axis edges of the
			// atlas or close to them.
			pTexture_Whack_Pooper_Yellow = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.0703125f, 0.10138889f, new PhantomRect( 0.001953125f, 0.3828125f, 0.087890625f, 0.07128906f ) );
			pTexture_Worker_Icon = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.09861111f, new PhantomRect( 0.16210938f, 0.5888672f, 0.0703125f, 0.06933594f ) );
			pTexture_Worker_Icon_Gray = new PhantomTexture( textureSuperJackpotPartyBonusStuff, 0.05625f, 0.09861111f, new PhantomRect( 0.3984375f, 0.53808594f, 0.0703125f, 0.06933594f ) );
			
			// ***** Bonus Favor Reels *****
			p10x_Texture = new PhantomTexture( textureMultiplierBonus, 0.21484375f, 0.22222222f, new PhantomRect( 0.39941406f, 0.00390625f, 0.2685547f, 0.3125f ) );
			// The multiplier images share one draw size and one rectangle size and differ only by
			// origin. pNextPickBox_Texture is larger and comes from the same
			// textureMultiplierBonus atlas.
			p3x_Texture = new PhantomTexture( textureMultiplierBonus, 0.21484375f, 0.22222222f, new PhantomRect( 0.27246094f, 0.5097656f, 0.2685547f, 0.3125f ) );
			p5X_Texture = new PhantomTexture( textureMultiplierBonus, 0.21484375f, 0.22222222f, new PhantomRect( 0.001953125f, 0.5097656f, 0.2685547f, 0.3125f ) );
			pNextPickBox_Texture = new PhantomTexture( textureMultiplierBonus, 0.31640625f, 0.35694444f, new PhantomRect( 0.001953125f, 0.00390625f, 0.3955078f, 0.5019531f ) );
			
			// ***** BONUS Dance *****
			m_pDancePartyBackgroundTexture	= new PhantomTexture( textureDanceBonusBox, 0.43984374f, 0.7027778f );
			// Both dance bonus drawables wrap a whole texture with an explicit size and no
			// rectangle, like the logo.
			m_pDancePartyMeterTexture	= new PhantomTexture( textureDanceBonusMeter, 0.39375f, 0.17222223f );

			
			// ***** BONUS PAY TABLE *****
			payTableButtonTexture[ 0 ] = new PhantomTexture(texturePaytableButton, 0.059375f, 0.08194444f, new PhantomRect( 0.109375f, 0.03515625f, 0.59375f, 0.23046875f ));
			// The three pay table button images use one draw size and one rectangle size. Their
			// origins step down the second axis from 0.03515625 to 0.3203125 to 0.609375, with the
			// first coordinate shifting slightly each time, so indices 0 to 2 each need a matching
			// cell in texturePaytableButton.
			payTableButtonTexture[ 1 ] = new PhantomTexture(texturePaytableButton, 0.059375f, 0.08194444f, new PhantomRect( 0.125f, 0.3203125f, 0.59375f, 0.23046875f ));
			payTableButtonTexture[ 2 ] = new PhantomTexture(texturePaytableButton, 0.059375f, 0.08194444f, new PhantomRect( 0.1484375f, 0.609375f, 0.59375f, 0.23046875f ));
			
			// ***** Lights OUt *****
			ptLightsOut	= new PhantomTexture(textureLightsOut);
			
			
			// ***** BONUS Whack *****
			m_pWhackBackgroundTexture	= new PhantomTexture( textureSuperJackpotPArtyWhack, 0.4328125f, 0.75416666f, new PhantomRect( 0.001953125f, 0.001953125f, 0.5410156f, 0.53027344f ) );
			// All whack bonus pieces are cut from textureSuperJackpotPArtyWhack, the background
			// taking the region nearest the atlas origin. ptLightsOut, just above, is the only
			// drawable here built from a texture alone, with neither a size nor a rectangle.
			m_pExtraWhackTexture	= new PhantomTexture( textureSuperJackpotPArtyWhack, 0.16578947f, 0.17727272f, new PhantomRect( 0.6972656f, 0.15917969f, 0.123046875f, 0.11425781f ) );
			m_pExtraWhackGrayTexture	= new PhantomTexture( textureSuperJackpotPArtyWhack, 0.1203125f, 0.19027779f, new PhantomRect( 0.5449219f, 0.15917969f, 0.15039062f, 0.13378906f ) );
			// The meter's rectangle starts at 0.5449219 on the first axis, the same first
			// coordinate as the gray extra whack image, and it sits above that image on the second
			// axis.
			m_pWhackMeterTexture	= new PhantomTexture( textureSuperJackpotPArtyWhack, 0.35859376f, 0.22083333f, new PhantomRect( 0.5449219f, 0.001953125f, 0.4482422f, 0.15527344f ) );
		}
	}
}
