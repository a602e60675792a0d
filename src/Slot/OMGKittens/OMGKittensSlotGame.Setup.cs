/*
 * Builds the OMGKittens slot's starting state in three stages and loads its assets.
 * InitPreAssetVariables fills in layout rectangles, payline and effect colors, fireball scales and
 * rotations, payline counts and empty sprite lists before any asset exists. InitCheatButtons wraps
 * the cheat rectangles in buttons whose presses reach HandleCheatButton, which writes a forced
 * value into iReelCheat for one reel. InitSymbolPays sets symbol ranks and hands the pay table to
 * the math model. AddInitAssetBundlesMethods queues InitAssetBundles, a coroutine that loads
 * textures, JSON data, sounds and fonts from one bundle, one step per frame, and reports each step
 * to InitCoroutineQueue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace RENNOTIA
{
	namespace Foundation
	{
		namespace Slot
		{
			namespace OMGKittens
			{
				public partial class OMGKittensSlotGame : TORVOVANFiveReelSlotGame
				{
					/// <summary>
					/// Runs before any asset is loaded, so everything set here is plain numbers,
					/// colors or empty containers. The arrays indexed here (iReelCheat,
					/// pRect_CheatRects, the color and fireball arrays) are written into, not
					/// created, so they must already be allocated with enough slots.
					/// </summary>
					public override void InitPreAssetVariables()
					{
						// The base call comes first so that every value assigned below replaces
						// whatever default the base class set for the same field.
						base.InitPreAssetVariables();
						pRect_WinstackClipRect = new PhantomRect(0.2859375f, 0.07916667f, 0.42890626f, 0.11666667f);
						for (int i = 0; i < 5; i++)
						{
							// -1 means no value is forced for that reel; HandleCheatButton
							// overwrites entries 0 to 4 with the value of a pressed cheat button.
							iReelCheat[i] = -1;
						}
						pRect_PaysTextDrawWithin = new PhantomRect(0.58671874f, 0.11388889f, 0.125f, 0.07638889f);
						pRect_LineTextDrawWithin = new PhantomRect(0.3421875f, 0.09166667f, 0.01875f, 0.020833334f);
						// The cheat rectangles form a grid of four rows per column: index 4k+r is
						// column k, row r, for k from 0 to 4. Each row lies 0.12638889 below the
						// one before and each column 0.1078125 to the right, so index 5 gets y =
						// 0.2013889 + 0.12638889 = 0.32777779 and x = 0.23203126 + 0.1078125 =
						// 0.33984376.
						pRect_CheatRects[0] = new PhantomRect(0.23203126f, 0.2013889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[1] = new PhantomRect(0.23203126f, pRect_CheatRects[0].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[2] = new PhantomRect(0.23203126f, pRect_CheatRects[1].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[3] = new PhantomRect(0.23203126f, pRect_CheatRects[2].y + 0.12638889f, 0.1078125f, 0.12638889f);
						// Later columns take their x from the first rectangle of the previous
						// column, so moving pRect_CheatRects[0] shifts the whole grid with it.
						pRect_CheatRects[4] = new PhantomRect(pRect_CheatRects[0].x + 0.1078125f, 0.2013889f, 0.10625f, 0.12638889f);
						pRect_CheatRects[5] = new PhantomRect(pRect_CheatRects[0].x + 0.1078125f, pRect_CheatRects[0].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[6] = new PhantomRect(pRect_CheatRects[0].x + 0.1078125f, pRect_CheatRects[1].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[7] = new PhantomRect(pRect_CheatRects[0].x + 0.1078125f, pRect_CheatRects[2].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[8] = new PhantomRect(pRect_CheatRects[4].x + 0.1078125f, 0.2013889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[9] = new PhantomRect(pRect_CheatRects[4].x + 0.1078125f, pRect_CheatRects[0].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[10] = new PhantomRect(pRect_CheatRects[4].x + 0.1078125f, pRect_CheatRects[1].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[11] = new PhantomRect(pRect_CheatRects[4].x + 0.1078125f, pRect_CheatRects[2].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[12] = new PhantomRect(pRect_CheatRects[8].x + 0.1078125f, 0.2013889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[13] = new PhantomRect(pRect_CheatRects[8].x + 0.1078125f, pRect_CheatRects[0].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[14] = new PhantomRect(pRect_CheatRects[8].x + 0.1078125f, pRect_CheatRects[1].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[15] = new PhantomRect(pRect_CheatRects[8].x + 0.1078125f, pRect_CheatRects[2].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[16] = new PhantomRect(pRect_CheatRects[12].x + 0.1078125f, 0.2013889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[17] = new PhantomRect(pRect_CheatRects[12].x + 0.1078125f, pRect_CheatRects[0].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[18] = new PhantomRect(pRect_CheatRects[12].x + 0.1078125f, pRect_CheatRects[1].y + 0.12638889f, 0.1078125f, 0.12638889f);
						pRect_CheatRects[19] = new PhantomRect(pRect_CheatRects[12].x + 0.1078125f, pRect_CheatRects[2].y + 0.12638889f, 0.1078125f, 0.12638889f);
						// Index 20 sits outside the 4x5 pattern: it takes its x from index 16 plus
						// one column width and its y from index 2 plus one row height, so it lands
						// to the right of the last column at the bottom row.
						pRect_CheatRects[20] = new PhantomRect(pRect_CheatRects[16].x + 0.1078125f, pRect_CheatRects[2].y + 0.12638889f, 0.1078125f, 0.12638889f);
						bDreamWorld = false;
						paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.11484375f, 0.0345f);
						// Forty paylines matches the forty payline colors set below, indices 0 to
						// 39, and the bet count is set to the same forty lines.
						m_iNumberOfPaylines = 40;
						m_iNumberOfPaycharts = 4;
						m_iPaylinesBetCount = 40L;
						m_iBetPerLine = CONFIG_defaultBetPerLine;

						// These lists start empty here and are only created, not filled; anything
						// that adds to them must run after this method.
						pSprites_WinningSymbolOverlay = new PhantomArrayList<PhantomSprite>();
						pSprites_WinningSymbolShadowOverlay = new PhantomArrayList<PhantomSprite>();
						pSprites_WinningSymbolShadowOutlineOverlay = new PhantomArrayList<PhantomSprite>();
						pPoints_WinningSymbolPoints = new PhantomArrayList<PhantomPoint>();
						pSprites_MiniSprites = new PhantomArrayList<PhantomSprite>();
						pSprites_MiniCats = new PhantomArrayList<PhantomSprite>();
						pSprites_ParticleList = new PhantomArrayList<PhantomSprite>();
						// Seven particle slots start with no rotation and zero speed, so no
						// particle moves until something sets its entry.
						for (int i = 0; i < 7; i++)
						{
							bThisParticleRotates[i] = false;
							fParticleSpeed[i] = 0.0f;
						}
						// The sub-state starts at initialized, so the game's state handling begins
						// from its first sub-state after this call.
						eSubGameState = (int)FiveReelSlotGame.SLOT_SUB_STATES.SLOT_SUB_STATE_INITIALIZED;
						paychartDrawRect = new PhantomRect(0.2f, 0.13611111f, 0.6015625f, 0.69166666f);
						// One color per payline. Most slots use literal indices, but several are
						// written through symbol constants; changing one of those constants
						// changes which payline slot receives that color.
						pColor_PaylineColors[0] = new PhantomColor(0f, 0.18039216f, 1f, 1f);
						pColor_PaylineColors[1] = new PhantomColor(0f, 0.41960785f, 1f, 1f);
						pColor_PaylineColors[2] = new PhantomColor(0f, 0.50980395f, 1f, 1f);
						pColor_PaylineColors[3] = new PhantomColor(0f, 0.56078434f, 1f, 1f);
						pColor_PaylineColors[4] = new PhantomColor(0f, 0.7921569f, 1f, 1f);
						pColor_PaylineColors[5] = new PhantomColor(0f, 0.84313726f, 1f, 1f);
						pColor_PaylineColors[6] = new PhantomColor(0f, 0.91764706f, 0.77254903f, 1f);
						pColor_PaylineColors[7] = new PhantomColor(0f, 0.93333334f, 0.69803923f, 1f);
						pColor_PaylineColors[8] = new PhantomColor(0f, 0.95686275f, 0.53333336f, 1f);
						pColor_PaylineColors[9] = new PhantomColor(0f, 0.9647059f, 0.49019608f, 1f);
						pColor_PaylineColors[10] = new PhantomColor(0f, 0.99607843f, 0.3137255f, 1f);
						pColor_PaylineColors[11] = new PhantomColor(0.03137255f, 0.99607843f, 0.2784314f, 1f);
						pColor_PaylineColors[12] = new PhantomColor(0.07450981f, 0.99215686f, 0.26666668f, 1f);
						pColor_PaylineColors[13] = new PhantomColor(0.30980393f, 0.96862745f, 0.2f, 1f);
						pColor_PaylineColors[14] = new PhantomColor(0.36078432f, 0.9647059f, 0.18431373f, 1f);
						pColor_PaylineColors[15] = new PhantomColor(0.42352942f, 0.95686275f, 0.16862746f, 1f);
						pColor_PaylineColors[16] = new PhantomColor(0.7058824f, 0.9529412f, 0.15686275f, 1f);
						pColor_PaylineColors[17] = new PhantomColor(0.7607843f, 0.9254902f, 0.078431375f, 1f);
						pColor_PaylineColors[18] = new PhantomColor(0.8235294f, 0.91764706f, 0.0627451f, 1f);
						pColor_PaylineColors[19] = new PhantomColor(0.9372549f, 0.90588236f, 0.03529412f, 1f);
						pColor_PaylineColors[20] = new PhantomColor(1f, 0.8509804f, 0.015686275f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_TIGER_3X_MULTI] = new PhantomColor(1f, 0.73333335f, 0.011764706f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_TIGER_5X_MULTI] = new PhantomColor(1f, 0.68235296f, 0.007843138f, 1f);
						pColor_PaylineColors[23] = new PhantomColor(1f, 0.654902f, 0.007843138f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_TIGER_100X_MULTI] = new PhantomColor(1f, 0.5882353f, 0f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_BUBBLES_2X_MULTI] = new PhantomColor(1f, 0.5137255f, 0.003921569f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_BUBBLES_3X_MULTI] = new PhantomColor(1f, 0.3882353f, 0.019607844f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_BUBBLES_5X_MULTI] = new PhantomColor(1f, 0.3647059f, 0.03529412f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_BUBBLES_10X_MULTI] = new PhantomColor(1f, 0.34117648f, 0.047058824f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_BUBBLES_100X_MULTI] = new PhantomColor(1f, 0.23529412f, 0.11764706f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_WHISKERS_2X_MULTI] = new PhantomColor(1f, 0.13333334f, 0.18431373f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_WHISKERS_3X_MULTI] = new PhantomColor(1f, 0.019607844f, 0.25882354f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_WHISKERS_5X_MULTI] = new PhantomColor(1f, 0.003921569f, 0.27058825f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_WHISKERS_10X_MULTI] = new PhantomColor(0.96862745f, 0f, 0.30980393f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_OMG_WHISKERS_100X_MULTI] = new PhantomColor(0.83137256f, 0f, 0.47058824f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_BLANK] = new PhantomColor(0.79607844f, 0.003921569f, 0.5137255f, 1f);
						pColor_PaylineColors[OMGK_SYMBOL_DUMMY_WILD] = new PhantomColor(0.75686276f, 0f, 0.5529412f, 1f);
						pColor_PaylineColors[37] = new PhantomColor(0.5882353f, 0f, 0.75686276f, 1f);
						pColor_PaylineColors[38] = new PhantomColor(0.5529412f, 0f, 0.79607844f, 1f);
						pColor_PaylineColors[39] = new PhantomColor(0.45490196f, 0f, 0.9137255f, 1f);
						// Six border colors; entries 0, 2 and 4 have alpha 0.8 while 1, 3 and 5
						// are fully opaque.
						pColor_BorderColors[0] = new PhantomColor(0f, 0.12941177f, 1f, 0.8f);
						pColor_BorderColors[1] = new PhantomColor(0.93333334f, 0.007843138f, 0.93333334f, 1f);
						pColor_BorderColors[2] = new PhantomColor(1f, 0f, 0.12156863f, 0.8f);
						pColor_BorderColors[3] = new PhantomColor(1f, 0.9882353f, 0f, 1f);
						pColor_BorderColors[4] = new PhantomColor(0.3529412f, 0.99215686f, 0.14509805f, 0.8f);
						pColor_BorderColors[5] = new PhantomColor(0f, 0.9647059f, 0.8862745f, 1f);
						// Three fireball colors, one per entry of each reel's fireball scale and
						// rotation arrays below.
						pColor_Fireball_Colors[0] = new PhantomColor(0.8666667f, 0.39607844f, 0.050980393f, 1f);
						pColor_Fireball_Colors[1] = new PhantomColor(1f, 0.039215688f, 0.627451f, 1f);
						pColor_Fireball_Colors[2] = new PhantomColor(0f, 0.38431373f, 0.99607843f, 1f);
						// Each of reels 0 to 3 has three fireball scales, one per entry, in the
						// same order as the matching rotation array. For example, reel 2 uses
						// scales 0.7, 0.65, 0.7.
						fReelZero_FireballScale[0] = 0.74f;
						fReelZero_FireballScale[1] = 0.85f;
						fReelZero_FireballScale[2] = 1f;
						fReelOne_FireballScale[0] = 0.68f;
						fReelOne_FireballScale[1] = 0.7f;
						fReelOne_FireballScale[2] = 0.85f;
						fReelTwo_FireballScale[0] = 0.7f;
						fReelTwo_FireballScale[1] = 0.65f;
						fReelTwo_FireballScale[2] = 0.7f;
						fReelThree_FireballScale[0] = 0.82f;
						fReelThree_FireballScale[1] = 0.72f;
						fReelThree_FireballScale[2] = 0.68f;
						// Rotations mirror across the reels: reel 0 ranges from 22 to 47, reel 3
						// from -38 to -3, and reel 2 is symmetric around 0 (-20, 0, 20).
						fReelZero_FireballRotation[0] = 22f;
						fReelZero_FireballRotation[1] = 37f;
						fReelZero_FireballRotation[2] = 47f;
						fReelOne_FireballRotation[0] = 3f;
						fReelOne_FireballRotation[1] = 20f;
						fReelOne_FireballRotation[2] = 37f;
						fReelTwo_FireballRotation[0] = -20f;
						fReelTwo_FireballRotation[1] = 0f;
						fReelTwo_FireballRotation[2] = 20f;
						fReelThree_FireballRotation[0] = -38f;
						fReelThree_FireballRotation[1] = -21f;
						fReelThree_FireballRotation[2] = -3f;
					}
					/// <summary>
					/// Needs pRect_CheatRects from InitPreAssetVariables and pTexture_CheatTextures
					/// loaded before it runs, since every button is built from both.
					/// </summary>
					private void InitCheatButtons()
					{
						this.pPalette_CheatPalette = new PhantomButtonPalette();
						// The texture index cycles 0,1,2,3 across buttons and is reset whenever it
						// reaches 4. For example, i=3 uses texture 3, then the index becomes 4,
						// and at i=4 the else branch resets it to 0. Only button 20 uses texture
						// 4.
						int textureIndex = 0;
						// The loop covers every index below OMGK_SYMBOL_OMG_TIGER_3X_MULTI; each
						// of those indices needs a filled pRect_CheatRects entry and a
						// pButton_CheatButtons slot.
						for (int i = 0; i < OMGK_SYMBOL_OMG_TIGER_3X_MULTI; i++)
						{
							if (i == 20)
							{
								// Button 20 is forced to texture 4; the increment at the end then
								// leaves the index at 5, which the reset only catches when it
								// equals 4.
								textureIndex = 4;
							}
							else
							{
								if (textureIndex == 4)
								{
									textureIndex = 0;
								}
							}
							// The same rectangle and the same texture serve for both states passed
							// to the button, so a pressed button looks the same as an idle one.
							this.pButton_CheatButtons[i] = new PhantomButton(this.pRect_CheatRects[i], this.pRect_CheatRects[i], this.pTexture_CheatTextures[textureIndex], this.pTexture_CheatTextures[textureIndex], null, null);
							this.pButton_CheatButtons[i].SetEnabled(true);
							this.pButton_CheatButtons[i].SetVisible(true);
							// The loop index becomes the control name, and HandleCheatButton
							// parses it back to an int to decide which reel and value to set.
							this.pButton_CheatButtons[i].SetControlName(i.ToString());
							// Every cheat button shares one handler; the buttons are told apart
							// only by their control names.
							this.pButton_CheatButtons[i].buttonEventHandler = new PhantomButton.HandleButtonEvent(this.HandleCheatButton);
							this.pButton_CheatButtons[i].SetScale(0.8f);
							this.pButton_CheatButtons[i].SetFadeLevel(0.25f);
							// The palette owns the buttons for display and input, and its active
							// and visible flags are set once all buttons are added.
							this.pPalette_CheatPalette.AddButton(this.pButton_CheatButtons[i], false);
							textureIndex++;
						}
						this.pPalette_CheatPalette.SetFlashesForPrompt(false, 400.0f);
						this.pPalette_CheatPalette.SetActive(true);
						this.pPalette_CheatPalette.SetVisible(true);
					}
					/// <summary>
					/// Maps a button number to a forced value for one reel, stored in iReelCheat.
					/// Buttons 0 to 3 set reel 0 to 0 to 3, buttons 4 to 7 set reel 1 to 4 to 7,
					/// buttons 8 to 11 set reel 2 to 0 to 3, buttons 12 to 15 set reel 3 to 4 to 7,
					/// and buttons 16 to 20 set reel 4 to 16 to 20.
					/// </summary>
					public void HandleCheatButton(ButtonEvent e)
					{
						// int.Parse throws on a name that is not a whole number; the names set in
						// InitCheatButtons are always loop indices. A number outside 0 to 20
						// matches no case and leaves iReelCheat unchanged.
						switch (int.Parse(e.controlName))
						{
							case 0:
							// A later press for the same reel replaces the earlier value; only the
							// last choice per reel is kept.
							this.iReelCheat[0] = 0;
							break;
							case 1:
							this.iReelCheat[0] = 1;
							break;
							case 2:
							this.iReelCheat[0] = 2;
							break;
							case 3:
							this.iReelCheat[0] = 3;
							break;
							case 4:
							this.iReelCheat[1] = 4;
							break;
							case 5:
							this.iReelCheat[1] = 5;
							break;
							case 6:
							this.iReelCheat[1] = 6;
							break;
							case 7:
							this.iReelCheat[1] = 7;
							break;
							case 8:
							// Reel 2 reuses the values 0 to 3 that reel 0 takes, so button 8
							// stores 0 rather than 8.
							this.iReelCheat[2] = 0;
							break;
							case 9:
							this.iReelCheat[2] = 1;
							break;
							case 10:
							this.iReelCheat[2] = 2;
							break;
							case 11:
							this.iReelCheat[2] = 3;
							break;
							case 12:
							// Reel 3 reuses the values 4 to 7 that reel 1 takes, so button 12
							// stores 4 rather than 12.
							this.iReelCheat[3] = 4;
							break;
							case 13:
							this.iReelCheat[3] = 5;
							break;
							case 14:
							this.iReelCheat[3] = 6;
							break;
							case 15:
							this.iReelCheat[3] = 7;
							break;
							case 16:
							// For reel 4 the stored value equals the button number, from 16 to 20.
							this.iReelCheat[4] = 16;
							break;
							case 17:
							this.iReelCheat[4] = 17;
							break;
							case 18:
							this.iReelCheat[4] = 18;
							break;
							case 19:
							this.iReelCheat[4] = 19;
							break;
							case 20:
							this.iReelCheat[4] = 20;
							break;
						}
					}
					/// <summary>
					/// Calling the base first means any rank it gave these eight indices is
					/// overwritten here. Ranks 0 to 7 go to symbol indices 0, 4, 8, 37, 12, 13, 14
					/// and 15, in that order.
					/// </summary>
					public override void InitSymbolPays()
					{
						base.InitSymbolPays();
						this.iSymbolRank[0] = 0;
						this.iSymbolRank[4] = 1;
						this.iSymbolRank[8] = 2;
						this.iSymbolRank[37] = 3;
						this.iSymbolRank[12] = 4;
						this.iSymbolRank[13] = 5;
						this.iSymbolRank[14] = 6;
						this.iSymbolRank[15] = 7;
						// The math model is handed symbolPays last, after both the base call and
						// the rank assignments have run.
						this.mathModel.InitSymbolPays(this.symbolPays);
					}
					public override void AddInitAssetBundlesMethods()
					{
						base.AddInitAssetBundlesMethods();
						// Queues the bundle coroutine so the init queue runs it; the second
						// argument is passed through as given.
						InitCoroutineQueue.Add(this.InitAssetBundles(), 100);
					}
					/// <summary>
					/// Each step loads one asset, calls Increment and yields a frame, so loading
					/// spreads over many frames and the queue can track progress. Counting every
					/// Increment through to the end gives 96 steps.
					/// </summary>
					private IEnumerator InitAssetBundles()
					{
						this.bundle = new PhantomAssetBundle();
						this.bundle.Init("OMGKittens.unity3d", OMGKSlotGameBundleVersion);
						// Polls once per frame until the bundle can serve loads; every Load and
						// LoadSound below depends on this wait.
						while (!this.bundle.ReadyForLoad())
						{
							yield return null;
						}
						// These names are used twice, as texture names and as the JSON names
						// passed to jsonData.Load, so entry k of the texture array must stay the
						// texture for entry k of this list. "Fonts" must stay first because the
						// font code reads textureArray[0].
						string[] jsonFilenameArray = new string[]
						{
							"Fonts",
							"Alpha1",
							"Alpha2",
							"Alpha3",
							"Alpha4",
							"Alpha5",
							"Alpha6",
							"Alpha7",
							"Alpha8",
							"Alpha9",
							"Alpha10",
							"Alpha11",
							"Alpha12",
							"Alpha13",
							"Alpha14",
							"Alpha15",
							"Alpha16",
							"Alpha17",
							"Alpha18",
							"Alpha19",
							"Alpha20",
							"Alpha21",
							"NonAlpha1",
							"NonAlpha2",
							"NonAlpha3",
							"NonAlpha4"
						};
						// Sized from the name list, so adding a name adds a texture slot and a
						// loading step automatically.
						Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
						for (int looper = 0; looper < jsonFilenameArray.Length; looper++)
						{
							// An empty string is passed as the second argument for every texture.
							textureArray[looper] = this.bundle.Load<Texture2D>(jsonFilenameArray[looper], string.Empty);
							InitCoroutineQueue.Increment();
							yield return null;
						}
						// Built only after all textures are in, because Load receives the filled
						// texture array alongside the names.
						this.jsonData = new PhantomJSONData();
						this.jsonData.Load(this.bundle, jsonFilenameArray, string.Empty, textureArray);
						InitCoroutineQueue.Increment();
						yield return null;
						// The menu button and menu exit sounds both load the same ClickM3 clip.
						this.m_pMenuButtonSound.LoadSound(this.bundle, "ClickM3");
						InitCoroutineQueue.Increment();
						yield return null;
						this.m_pMenuExitButtonSound.LoadSound(this.bundle, "ClickM3");
						InitCoroutineQueue.Increment();
						yield return null;
						this.m_pMenuNextButtonSound.LoadSound(this.bundle, "ClickM1");
						InitCoroutineQueue.Increment();
						yield return null;
						this.m_pMenuPreviousButtonSound.LoadSound(this.bundle, "ClickM5");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_ReelStop = new PhantomSample();
						this.pSample_ReelStop.LoadSound(this.bundle, "ReelStopBB3v2");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_Anticipation = new PhantomSample();
						this.pSample_Anticipation.LoadSound(this.bundle, "ANTICIPATION_HI");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_AnticipationStop = new PhantomSample();
						this.pSample_AnticipationStop.LoadSound(this.bundle, "ANTICIPATION_STOP");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_TigerRoar = new PhantomSample();
						this.pSample_TigerRoar.LoadSound(this.bundle, "TIGER_ROAR_1");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_Reel4KittenHit = new PhantomSample();
						this.pSample_Reel4KittenHit.LoadSound(this.bundle, "FOURTH_KITTEN_HIT");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_Reel5KittenHit = new PhantomSample();
						this.pSample_Reel5KittenHit.LoadSound(this.bundle, "REEL_5_HIT");
						InitCoroutineQueue.Increment();
						yield return null;
						// Two four-slot arrays are created here; the loop fills slot i-1 with
						// sounds named for awards 1 to 4, so KITTEN_AWARD_1A goes to slot 0 and
						// KITTEN_AWARD_4A to slot 3.
						this.pSample_FireballFire = new PhantomSample[4];
						this.pSample_FireballHit = new PhantomSample[4];
						// Each pass loads two sounds but counts as one progress step.
						for (int i = 1; i < 5; i++)
						{
							this.pSample_FireballFire[i - 1] = new PhantomSample();
							this.pSample_FireballFire[i - 1].LoadSound(this.bundle, "KITTEN_AWARD_" + i + "A");
							this.pSample_FireballHit[i - 1] = new PhantomSample();
							this.pSample_FireballHit[i - 1].LoadSound(this.bundle, "KITTEN_AWARD_" + i + "B");
							InitCoroutineQueue.Increment();
							yield return null;
						}
						this.pSample_BonusBell = new PhantomSample();
						this.pSample_BonusBell.LoadSound(this.bundle, "BellMedium1");
						InitCoroutineQueue.Increment();
						yield return null;
						// The eight meow sounds fill slots 0 to 7 of an existing array, which must
						// hold at least eight entries.
						this.pSample_WhiskersMeow[0] = new PhantomSample();
						this.pSample_WhiskersMeow[0].LoadSound(this.bundle, "MEOW_21");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_WhiskersMeow[1] = new PhantomSample();
						this.pSample_WhiskersMeow[1].LoadSound(this.bundle, "MEOW_22");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_WhiskersMeow[2] = new PhantomSample();
						this.pSample_WhiskersMeow[2].LoadSound(this.bundle, "MEOW_23");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_WhiskersMeow[3] = new PhantomSample();
						this.pSample_WhiskersMeow[3].LoadSound(this.bundle, "MEOW_24");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_WhiskersMeow[4] = new PhantomSample();
						this.pSample_WhiskersMeow[4].LoadSound(this.bundle, "MEOW_26");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_WhiskersMeow[5] = new PhantomSample();
						this.pSample_WhiskersMeow[5].LoadSound(this.bundle, "MEOW_27");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_WhiskersMeow[6] = new PhantomSample();
						this.pSample_WhiskersMeow[6].LoadSound(this.bundle, "MEOW_28");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_WhiskersMeow[7] = new PhantomSample();
						this.pSample_WhiskersMeow[7].LoadSound(this.bundle, "MEOW_29");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_FreeSpinIntro = new PhantomSample();
						this.pSample_FreeSpinIntro.LoadSound(this.bundle, "OMG_KITTENS_FS_INTRO_LOOP");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_FreeSpinMusic = new PhantomSample();
						this.pSample_FreeSpinMusic.LoadSound(this.bundle, "BonusMusicLoop");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_FreeSpinOutro = new PhantomSample();
						this.pSample_FreeSpinOutro.LoadSound(this.bundle, "OMG_KITTENS_FS_OUTRO");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_FreeSpinBangup = new PhantomSample();
						this.pSample_FreeSpinBangup.LoadSound(this.bundle, "BonusBangupLoop");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_FreeSpinStinger = new PhantomSample();
						this.pSample_FreeSpinStinger.LoadSound(this.bundle, "BANGUP_END_OVERLAY");
						InitCoroutineQueue.Increment();
						yield return null;
						// Slots 0 to 9 take names built from i + 1, so i = 0 loads BB3Bangup_1X
						// and i = 9 loads BB3Bangup_10X, each with its matching _Stinger clip.
						for (int i = 0; i < 10; i++)
						{
							this.pSample_BangUpSamples[i] = new PhantomSample();
							this.pSample_BangUpSamples[i].LoadSound(this.bundle, "BB3Bangup_" + (i + 1) + "X");
							this.pSample_StingerSamples[i] = new PhantomSample();
							this.pSample_StingerSamples[i].LoadSound(this.bundle, "BB3Bangup_" + (i + 1) + "X_Stinger");
							InitCoroutineQueue.Increment();
							yield return null;
						}
						// From slot 10 on, names no longer follow the slot number: slots 10 to 20
						// hold 12X, 15X, 20X, 30X, 40X, 50X, 75X, 100X, 150X, 200X and 300X, so
						// both arrays need 21 slots.
						this.pSample_BangUpSamples[10] = new PhantomSample();
						this.pSample_BangUpSamples[10].LoadSound(this.bundle, "BB3Bangup_12X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[10] = new PhantomSample();
						this.pSample_StingerSamples[10].LoadSound(this.bundle, "BB3Bangup_12X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[11] = new PhantomSample();
						this.pSample_BangUpSamples[11].LoadSound(this.bundle, "BB3Bangup_15X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[11] = new PhantomSample();
						this.pSample_StingerSamples[11].LoadSound(this.bundle, "BB3Bangup_15X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[12] = new PhantomSample();
						this.pSample_BangUpSamples[12].LoadSound(this.bundle, "BB3Bangup_20X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[12] = new PhantomSample();
						this.pSample_StingerSamples[12].LoadSound(this.bundle, "BB3Bangup_20X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[13] = new PhantomSample();
						this.pSample_BangUpSamples[13].LoadSound(this.bundle, "BB3Bangup_30X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[13] = new PhantomSample();
						this.pSample_StingerSamples[13].LoadSound(this.bundle, "BB3Bangup_30X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[14] = new PhantomSample();
						this.pSample_BangUpSamples[14].LoadSound(this.bundle, "BB3Bangup_40X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[14] = new PhantomSample();
						this.pSample_StingerSamples[14].LoadSound(this.bundle, "BB3Bangup_40X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[15] = new PhantomSample();
						this.pSample_BangUpSamples[15].LoadSound(this.bundle, "BB3Bangup_50X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[15] = new PhantomSample();
						this.pSample_StingerSamples[15].LoadSound(this.bundle, "BB3Bangup_50X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[16] = new PhantomSample();
						this.pSample_BangUpSamples[16].LoadSound(this.bundle, "BB3Bangup_75X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[16] = new PhantomSample();
						this.pSample_StingerSamples[16].LoadSound(this.bundle, "BB3Bangup_75X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[17] = new PhantomSample();
						this.pSample_BangUpSamples[17].LoadSound(this.bundle, "BB3Bangup_100X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[17] = new PhantomSample();
						this.pSample_StingerSamples[17].LoadSound(this.bundle, "BB3Bangup_100X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[18] = new PhantomSample();
						this.pSample_BangUpSamples[18].LoadSound(this.bundle, "BB3Bangup_150X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[18] = new PhantomSample();
						this.pSample_StingerSamples[18].LoadSound(this.bundle, "BB3Bangup_150X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[19] = new PhantomSample();
						this.pSample_BangUpSamples[19].LoadSound(this.bundle, "BB3Bangup_200X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[19] = new PhantomSample();
						this.pSample_StingerSamples[19].LoadSound(this.bundle, "BB3Bangup_200X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_BangUpSamples[20] = new PhantomSample();
						this.pSample_BangUpSamples[20].LoadSound(this.bundle, "BB3Bangup_300X");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_StingerSamples[20] = new PhantomSample();
						this.pSample_StingerSamples[20].LoadSound(this.bundle, "BB3Bangup_300X_Stinger");
						InitCoroutineQueue.Increment();
						yield return null;
						// Nine reel spin samples fill indices 0-8, named NorvaTix1 to NorvaTix9.
						this.pSample_NorvaTixSamples[0] = new PhantomSample();
						this.pSample_NorvaTixSamples[0].LoadSound(this.bundle, "NorvaTix1_Blade2Point0");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_NorvaTixSamples[1] = new PhantomSample();
						this.pSample_NorvaTixSamples[1].LoadSound(this.bundle, "NorvaTix2_Blade2Point0");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_NorvaTixSamples[2] = new PhantomSample();
						this.pSample_NorvaTixSamples[2].LoadSound(this.bundle, "NorvaTix3_Blade2Point0");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_NorvaTixSamples[3] = new PhantomSample();
						this.pSample_NorvaTixSamples[3].LoadSound(this.bundle, "NorvaTix4_Blade2Point0");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_NorvaTixSamples[4] = new PhantomSample();
						this.pSample_NorvaTixSamples[4].LoadSound(this.bundle, "NorvaTix5_Blade2Point0");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_NorvaTixSamples[5] = new PhantomSample();
						this.pSample_NorvaTixSamples[5].LoadSound(this.bundle, "NorvaTix6_Blade2Point0");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_NorvaTixSamples[6] = new PhantomSample();
						this.pSample_NorvaTixSamples[6].LoadSound(this.bundle, "NorvaTix7_Blade2Point0");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_NorvaTixSamples[7] = new PhantomSample();
						this.pSample_NorvaTixSamples[7].LoadSound(this.bundle, "NorvaTix8_Blade2Point0");
						InitCoroutineQueue.Increment();
						yield return null;
						this.pSample_NorvaTixSamples[8] = new PhantomSample();
						this.pSample_NorvaTixSamples[8].LoadSound(this.bundle, "NorvaTix9_Blade2Point0");
						InitCoroutineQueue.Increment();
						yield return null;
						// Index 0 is the "Fonts" texture, matching the first name in the list.
						this.t2d_FeatureFont = textureArray[0];
						// Both fonts share one texture and read the "Fonts" data with different
						// prefixes; 1280 and 720 are passed to each as given.
						this.pFont_FeatureFont = new PhantomFont(this.bundle, "Fonts", "Font", "FeatureFont_", this.t2d_FeatureFont, 1280, 720);
						this.pFont_LetteredFont = new PhantomFont(this.bundle, "Fonts", "Font", "BlueFont_", this.t2d_FeatureFont, 1280, 720);
						// Unloading comes after the fonts because they still read from the bundle;
						// no load from this bundle can follow this line.
						this.bundle.Unload();
						// Tells the queue this coroutine is done; it has to come after the final
						// load so the queue does not finish early.
						InitCoroutineQueue.EndInitCoroutine();
						yield break;
					}
				}
			}
		}
	}
}
