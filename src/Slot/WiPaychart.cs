/*
 * Runs a paged paytable screen for a slot game. The constructor loads the navigation textures,
 * layout rects, sprites and the Previous, Next and ReturnToGame buttons in a fixed order. Callers
 * then register symbol pay texts, hover-animated symbol sprites and particle sprites. Each is
 * tagged with a page from GetPageForSymbol and stored in parallel lists that share an index. Each
 * frame, HandleInput starts or stops symbol animations from hover and click state, and Update
 * advances every sprite and the page counter. Draw renders the current page's background and only
 * the items tagged with the current page.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public class WiPaychart
    {
        /// <summary>
        /// The three fields are assigned before any init hook runs because InitAssets reads
        /// jsonData. The hooks are virtual calls made from the base constructor, so overrides run
        /// after derived field initializers but before the derived constructor body.
        /// </summary>
        public WiPaychart(PhantomJSONData json, PhantomRect drawRect, PhantomFont pFont)
        {
            jsonData = json;
            payglassDrawRect = drawRect;
            pFont_SymbolPays = pFont;

            InitPreAssetVariables();
            InitAssets();
            InitPostAssetVariables();
        }

        public virtual void InitPreAssetVariables()
        {

        }


        /// <summary>
        /// Order matters: InitCoords must fill pArrayList_ButtonRects and InitPhantomTextures must
        /// load the textures before InitPhantomSprites and InitButtons index into them.
        /// </summary>
        public virtual void InitAssets()
        {
            InitCoords();
            InitPhantomTextures();
            InitPhantomFonts();
            InitPhantomTexts();
            InitPhantomSprites();
            InitButtons();
        }


        /// <summary>
        /// Both symbol palettes are created active but hidden. Their buttons carry no textures and
        /// serve only as hover and click zones that HandleInput polls. Because the palettes are
        /// created here, AddAnimatingSymbol and AddParticleSystemForSymbol can only be called after
        /// construction.
        /// </summary>
        public virtual void InitPostAssetVariables()
        {

            pPalette_SymbolAnims = new PhantomButtonPalette();
            pPalette_SymbolAnims.SetActive(true);
            pPalette_SymbolAnims.SetVisible(false);
            pPalette_SymbolAnims.SetFlashesForPrompt(false, 0);

            pPalette_SymbolParticleAnims = new PhantomButtonPalette();
            pPalette_SymbolParticleAnims.SetActive(true);
            pPalette_SymbolParticleAnims.SetVisible(false);
            pPalette_SymbolParticleAnims.SetFlashesForPrompt(false, 0);
        }


        /// <summary>
        /// Each button gets four textures indexed by BUTTON_STATES, loaded against the 1280x720
        /// reference size in SCREEN_WIDTH and SCREEN_HEIGHT.
        /// </summary>
        public virtual void InitPhantomTextures()
        {
            pTexture_Previous[(int)BUTTON_STATES.Base] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_Back_Base", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_Previous[(int)BUTTON_STATES.MousedOver] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_Back_MO", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_Previous[(int)BUTTON_STATES.OnClicked] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_Back_OnClick", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_Previous[(int)BUTTON_STATES.Disabled] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_Back_Disabled", SCREEN_WIDTH, SCREEN_HEIGHT);

            pTexture_ReturnToGame[(int)BUTTON_STATES.Base] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_ReturnToGame_Base", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_ReturnToGame[(int)BUTTON_STATES.MousedOver] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_ReturnToGame_MO", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_ReturnToGame[(int)BUTTON_STATES.OnClicked] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_ReturnToGame_OnClick", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_ReturnToGame[(int)BUTTON_STATES.Disabled] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_ReturnToGame_Disabled", SCREEN_WIDTH, SCREEN_HEIGHT);

            pTexture_Next[(int)BUTTON_STATES.Base] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_Next_Base", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_Next[(int)BUTTON_STATES.MousedOver] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_Next_MO", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_Next[(int)BUTTON_STATES.OnClicked] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_Next_OnClick", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTexture_Next[(int)BUTTON_STATES.Disabled] = new PhantomTexture(jsonData, "HelpScreen_ASSETS/Button_Next_Disabled", SCREEN_WIDTH, SCREEN_HEIGHT);

            pTexture_Dash = new PhantomTexture(jsonData, "HelpScreen_ASSETS/HelpScreen_Dash", SCREEN_WIDTH, SCREEN_HEIGHT);
        }


        public virtual void InitPhantomFonts()
        {

        }


        public virtual void InitPhantomTexts()
        {

        }


        public virtual void InitPhantomSprites()
        {
            // The base GetFontForPageNumbers returns null, so the page-number sprite is never
            // created and stays null; Update and Draw both check for that.
            if (GetFontForPageNumbers() != null)
            {
                pSpr_PageNumbers = new PhantomSprite(string.Empty, GetFontForPageNumbers());
                pSpr_PageNumbers.SetMidPosition(pArrayList_ButtonRects[(int)BUTTON_POSITIONS.PageCountRect].Center());
            }

            pSpr_Dash = new PhantomSprite(pTexture_Dash);
            pSpr_Dash.SetMidPosition(pArrayList_ButtonRects[(int)BUTTON_POSITIONS.Dash].Center());
        }


        /// <summary>
        /// Rects are appended in BUTTON_POSITIONS order: Next, ReturnToGame, Previous,
        /// PageCountRect, Dash. Inserting or reordering an entry without changing the enum makes
        /// every lookup by that enum hit the wrong rect.
        /// </summary>
        public virtual void InitCoords()
        {
            pArrayList_ButtonRects.Add(new PhantomRect(0.575f, 0.9125f, 0.0578125f, 0.06388889f));
            pArrayList_ButtonRects.Add(new PhantomRect(0.43515626f, 0.9125f, 0.1296875f, 0.06388889f));
            pArrayList_ButtonRects.Add(new PhantomRect(0.3671875f, 0.9125f, 0.0578125f, 0.06388889f));

            pArrayList_ButtonRects.Add(new PhantomRect(0.80390626f, 0.0125f, 0.0546875f, 0.036111113f));
            pArrayList_ButtonRects.Add(new PhantomRect(0.3515625f, 0.8888889f, 0.296875f, 0.11111111f));
        }


        /// <summary>
        /// Each button uses the same rect for both rect arguments. The buttons, their handlers and
        /// their control names all go into one navigation palette, which HandleInput updates and
        /// Draw renders.
        /// </summary>
        public virtual void InitButtons()
        {
            pPalette_PayglassNavigation = new PhantomButtonPalette();
            pPalette_PayglassNavigation.SetActive(true);
            pPalette_PayglassNavigation.SetVisible(true);
            pPalette_PayglassNavigation.SetFlashesForPrompt(false, 0);

            pButton_Previous = new PhantomButton(pArrayList_ButtonRects[(int)BUTTON_POSITIONS.Previous], pArrayList_ButtonRects[(int)BUTTON_POSITIONS.Previous],
                                                  pTexture_Previous[(int)BUTTON_STATES.Base], pTexture_Previous[(int)BUTTON_STATES.MousedOver], pTexture_Previous[(int)BUTTON_STATES.OnClicked], pTexture_Previous[(int)BUTTON_STATES.Disabled]);
            pButton_Previous.buttonEventHandler = HandlePreviousButton;
            pButton_Previous.SetControlName("Previous");
            pButton_Previous.SetEnabled(true);
            pButton_Previous.SetVisible(true);
            pPalette_PayglassNavigation.AddButton(pButton_Previous);

            pButton_Next = new PhantomButton(pArrayList_ButtonRects[(int)BUTTON_POSITIONS.Next], pArrayList_ButtonRects[(int)BUTTON_POSITIONS.Next],
                                             pTexture_Next[(int)BUTTON_STATES.Base], pTexture_Next[(int)BUTTON_STATES.MousedOver], pTexture_Next[(int)BUTTON_STATES.OnClicked], pTexture_Next[(int)BUTTON_STATES.Disabled]);
            pButton_Next.buttonEventHandler = HandleNextButton;
            pButton_Next.SetControlName("Next");
            pButton_Next.SetEnabled(true);
            pButton_Next.SetVisible(true);
            pPalette_PayglassNavigation.AddButton(pButton_Next);

            pButton_ReturnToGame = new PhantomButton(pArrayList_ButtonRects[(int)BUTTON_POSITIONS.ReturnToGame], pArrayList_ButtonRects[(int)BUTTON_POSITIONS.ReturnToGame],
                                                     pTexture_ReturnToGame[(int)BUTTON_STATES.Base], pTexture_ReturnToGame[(int)BUTTON_STATES.MousedOver], pTexture_ReturnToGame[(int)BUTTON_STATES.OnClicked], pTexture_ReturnToGame[(int)BUTTON_STATES.Disabled]);
            pButton_ReturnToGame.buttonEventHandler = HandleReturnToGameButton;
            pButton_ReturnToGame.SetControlName("ReturnToGame");
            pButton_ReturnToGame.SetEnabled(true);
            pButton_ReturnToGame.SetVisible(true);
            pPalette_PayglassNavigation.AddButton(pButton_ReturnToGame);
        }


        /// <summary>
        /// pays must hold at least five entries, where index i is the pay for i+1 matching symbols.
        /// The text lists the 5-of-a-kind pay first, then lower counts in descending order, and
        /// skips any zero pay. For example, pays {0,0,10,50,200} gives "5 200", "4 50", "3 10" on
        /// separate lines.
        /// </summary>
        public virtual void AddSymbolPay(int symbol, PhantomRect drawRect, int[] pays, int alignment)
        {
            string text = string.Empty;

            if (pays[4] > 0)
            {
                text += "5 " + pays[4];
            }

            for (int i = 3; i >= 0; --i)
            {
                if (pays[i] > 0)
                {
                    text += "\n" + (i + 1) + " " + pays[i];
                }
            }
            PhantomWordWrapText wordText = new PhantomWordWrapText(pFont_SymbolPays, drawRect);
            wordText.SetTextOrientation(alignment);
            wordText.SetText(text);
            wordText.SetColor(new PhantomColor(1f, 1f, 1f, 1f));

            // The page and text lists are appended together, so index i in pList_PayoutsPageNumber
            // is the page for pList_PayoutTexts[i]; Draw relies on this pairing.
            pList_PayoutsPageNumber.Add(GetPageForSymbol(symbol));
            pList_PayoutTexts.Add(wordText);
        }


        /// <summary>
        /// Wraps backward. With 3 pages, index 0 steps to -1 and becomes 2.
        /// </summary>
        public virtual void HandlePreviousButton(ButtonEvent e)
        {
            --m_iCurrentPaychartIndex;
            if (m_iCurrentPaychartIndex < 0)
            {
                m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
            }
        }


        /// <summary>
        /// Wraps forward. With 3 pages, index 2 steps to 3, equals the count, and becomes 0. The
        /// equality test assumes the index starts within 0 to count-1.
        /// </summary>
        public virtual void HandleNextButton(ButtonEvent e)
        {
            ++m_iCurrentPaychartIndex;
            if (m_iCurrentPaychartIndex == m_iNumberOfPaycharts)
            {
                m_iCurrentPaychartIndex = 0;
            }
        }


        /// <summary>
        /// Resets to the first page before broadcasting the close event, so the next time the
        /// screen is drawn it starts on page 0.
        /// </summary>
        public virtual void HandleReturnToGameButton(ButtonEvent e)
        {
            m_iCurrentPaychartIndex = 0;

            SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
        }


        /// <summary>
        /// The palettes are updated first so each button's hover and click state is current before
        /// the loops below read it. The method always returns false.
        /// </summary>
        public virtual bool HandleInput()
        {
            pPalette_PayglassNavigation.Update();

            if (pPalette_SymbolAnims != null)
            {
                pPalette_SymbolAnims.Update();
            }

            if (pPalette_SymbolParticleAnims != null)
            {
                pPalette_SymbolParticleAnims.Update();
            }

            // Index i is shared by pList_ButtonsSymbolAnims and pList_AnimatingSymbols because
            // AddAnimatingSymbol appends to both. Every registered symbol is checked on every
            // frame, whatever its page.
            for (int i = 0; i < pList_ButtonsSymbolAnims.Size(); ++i)
            {
                if (pList_ButtonsSymbolAnims[i].IsBeingMousedOver() == true || pList_ButtonsSymbolAnims[i].IsBeingClicked() == true)
                {
                    AnimateSymbol(i);
                }
                else
                {
                    StopAnimatingSymbol(i);
                }
            }

            // Same pattern for particles: pList_ButtonsSymbolParticles[i] pairs with
            // pList_ParticlesForSymbols[i] and its played flag.
            for (int i = 0; i < pList_ButtonsSymbolParticles.Size(); ++i)
            {
                if (pList_ButtonsSymbolParticles[i].IsBeingMousedOver() == true || pList_ButtonsSymbolParticles[i].IsBeingClicked() == true)
                {
                    AnimateParticleForSymbol(i);
                }
                else
                {
                    StopAnimatingParticleForSymbol(i);
                }
            }

            return false;
        }


        /// <summary>
        /// Every sprite and text is updated each frame whatever its page. Only Draw filters by the
        /// current page.
        /// </summary>
        public virtual void Update()
        {
            pSpr_Dash.Update();

            if (pSpr_PageNumbers != null)
            {
                // Shows a one-based page index over the total. For example, index 1 of 5 reads "2
                // . 5".
                pSpr_PageNumbers.SetText((m_iCurrentPaychartIndex + 1) + " . " + m_iNumberOfPaycharts);
                pSpr_PageNumbers.Update();
            }

            for (int i = 0; i < pList_AnimatingSymbols.Size(); ++i)
            {
                pList_AnimatingSymbols[i].Update();
            }

            for (int i = 0; i < pList_PayoutTexts.Size(); ++i)
            {
                pList_PayoutTexts[i].Update();
            }

            for (int i = 0; i < pList_ParticlesForSymbols.Size(); ++i)
            {
                pList_ParticlesForSymbols[i].Update();
            }
        }


        /// <summary>
        /// Draw order sets the layering: page background first, then the dash and page number,
        /// symbols, pay texts and particles, with the navigation buttons on top.
        /// </summary>
        public virtual void Draw()
        {
            // payglassDrawable is indexed by the current page, so the slot for every reachable
            // page must hold a texture, and the page count may not exceed the array's 11 slots.
            payglassDrawable[m_iCurrentPaychartIndex].Draw(payglassDrawRect);
            pSpr_Dash.Draw();

            if (pSpr_PageNumbers != null)
            {
                pSpr_PageNumbers.Draw();
            }

            for (int i = 0; i < pList_AnimatingSymbols.Size(); ++i)
            {
                if (pList_AnimSymbolsPageNumber[i] == m_iCurrentPaychartIndex)
                {
                    pList_AnimatingSymbols[i].Draw();
                }
            }

            for (int i = 0; i < pList_PayoutTexts.Size(); ++i)
            {
                if (pList_PayoutsPageNumber[i] == m_iCurrentPaychartIndex)
                {
                    pList_PayoutTexts[i].Draw();
                }
            }

            for (int i = 0; i < pList_ParticlesForSymbols.Size(); ++i)
            {
                if (pList_ParticleForSymbolsPageNumber[i] == m_iCurrentPaychartIndex)
                {
                    pList_ParticlesForSymbols[i].Draw();
                }
            }

            pPalette_PayglassNavigation.Draw(null);
        }

        /// <summary>
        /// The base maps every symbol to page 0, so all registered items show on the first page
        /// unless this is overridden.
        /// </summary>
        public virtual int GetPageForSymbol(int symbol)
        {
            return 0;
        }


        /// <summary>
        /// Returning a font here turns on the page-number sprite built in InitPhantomSprites.
        /// </summary>
        public virtual PhantomFont GetFontForPageNumbers()
        {
            return null;
        }


        /// <summary>
        /// Registers a symbol sprite with an invisible, texture-less button over the same rect to
        /// detect hover. The sprite is centred on that rect. The button, sprite, page and symbol
        /// number are appended together, so all four lists share one index.
        /// </summary>
        public virtual void AddAnimatingSymbol(int symbol, PhantomRect rect, PhantomSprite sprite)
        {
            PhantomButton button = new PhantomButton(rect, rect, null, null, null, null);
            sprite.SetMidPosition(rect.Center());
            pPalette_SymbolAnims.AddButton(button);
            pList_ButtonsSymbolAnims.Add(button);
            pList_AnimatingSymbols.Add(sprite);
            pList_AnimSymbolsPageNumber.Add(GetPageForSymbol(symbol));
            pList_AnimSymbolsSymbolNumber.Add(symbol);
        }


        /// <summary>
        /// Restarts only once the previous run's actions are complete. Otherwise, holding the mouse
        /// over the symbol would restart the animation on every frame.
        /// </summary>
        public virtual void AnimateSymbol(int whichSymbol)
        {
            if (pList_AnimatingSymbols[whichSymbol].ActionsComplete())
            {
                pList_AnimatingSymbols[whichSymbol].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            }
        }


        /// <summary>
        /// Called every frame the symbol is not hovered or clicked, so an idle symbol is held on
        /// its first tile.
        /// </summary>
        public virtual void StopAnimatingSymbol(int whichSymbol)
        {
            pList_AnimatingSymbols[whichSymbol].SetCurrentTile(0);
        }


        /// <summary>
        /// Same registration as AddAnimatingSymbol, with no symbol-number list. Each entry starts
        /// with its played flag false.
        /// </summary>
        public virtual void AddParticleSystemForSymbol(int symbol, PhantomRect rect, PhantomSprite sprite)
        {
            PhantomButton button = new PhantomButton(rect, rect, null, null, null, null);
            sprite.SetMidPosition(rect.Center());
            pPalette_SymbolParticleAnims.AddButton(button);
            pList_ButtonsSymbolParticles.Add(button);
            pList_ParticlesForSymbols.Add(sprite);
            pList_ParticleForSymbolsPageNumber.Add(GetPageForSymbol(symbol));
            pList_HasParticlePlayedForThisMouseOver.Add(false);
        }


        /// <summary>
        /// The flag allows one particle start per hover. It stays true until
        /// StopAnimatingParticleForSymbol clears it once the pointer leaves.
        /// </summary>
        public virtual void AnimateParticleForSymbol(int whichSymbol)
        {
            if (pList_HasParticlePlayedForThisMouseOver[whichSymbol] == false)
            {
                pList_ParticlesForSymbols[whichSymbol].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                pList_HasParticlePlayedForThisMouseOver[whichSymbol] = true;
            }
        }


        /// <summary>
        /// Runs every frame the symbol is not hovered or clicked, so a kill is queued and the flag
        /// is cleared on each of those frames.
        /// </summary>
        public virtual void StopAnimatingParticleForSymbol(int whichSymbol)
        {
            pList_ParticlesForSymbols[whichSymbol].QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
            pList_HasParticlePlayedForThisMouseOver[whichSymbol] = false;
        }


        /// <summary>
        /// The buttons are created in InitButtons during construction, so this can only be called
        /// once the object exists. All three buttons share the same three sounds.
        /// </summary>
        public virtual void SetButtonNavigationSounds(PhantomSample pressed, PhantomSample released, PhantomSample mouseOver)
        {
            pButton_Previous.SetEventSounds(pressed, released, mouseOver);
            pButton_Next.SetEventSounds(pressed, released, mouseOver);
            pButton_ReturnToGame.SetEventSounds(pressed, released, mouseOver);
        }

        /// <summary>
        /// Instance field initializers run before the base constructor body, so these values are
        /// already set when InitPhantomTextures uses them.
        /// </summary>
        protected int SCREEN_WIDTH = 1280;
        protected int SCREEN_HEIGHT = 720;

        /// <summary>
        /// Values index pArrayList_ButtonRects and must match the append order in InitCoords.
        /// </summary>
        protected enum BUTTON_POSITIONS
        {
            Next,
            ReturnToGame,
            Previous,
            PageCountRect,
            Dash,

            COUNT
        };

        /// <summary>
        /// Values index the per-button texture arrays, and COUNT sizes them at four entries.
        /// </summary>
        protected enum BUTTON_STATES
        {
            Base,
            MousedOver,
            OnClicked,
            Disabled,

            COUNT
        };

        protected PhantomJSONData jsonData;

        protected PhantomRect payglassDrawRect;
        protected PhantomTexture pTexture_Dash;
        protected PhantomFont pFont_SymbolPays;

        protected PhantomSprite pSpr_PageNumbers;
        protected PhantomSprite pSpr_Dash;

        protected PhantomButtonPalette pPalette_PayglassNavigation;

        protected PhantomButton pButton_Previous;
        protected PhantomButton pButton_Next;
        protected PhantomButton pButton_ReturnToGame;

        protected PhantomButtonPalette pPalette_SymbolAnims;
        protected PhantomButtonPalette pPalette_SymbolParticleAnims;

        /// <summary>
        /// A fixed set of 11 page background slots, indexed by m_iCurrentPaychartIndex in Draw.
        /// </summary>
        protected PhantomTexture[] payglassDrawable = new PhantomTexture[11];

        protected PhantomTexture[] pTexture_Previous = new PhantomTexture[(int)BUTTON_STATES.COUNT];
        protected PhantomTexture[] pTexture_Next = new PhantomTexture[(int)BUTTON_STATES.COUNT];
        protected PhantomTexture[] pTexture_ReturnToGame = new PhantomTexture[(int)BUTTON_STATES.COUNT];

        /// <summary>
        /// Zero-based current page. It is kept between 0 and m_iNumberOfPaycharts - 1 by the
        /// navigation handlers and reset to 0 on return to game.
        /// </summary>
        protected int m_iCurrentPaychartIndex;
        protected int m_iNumberOfPaycharts;

        /// <summary>
        /// Parallel lists: each page-number list shares its index with the item list it tags, and
        /// the button lists share their index with the sprite lists they drive.
        /// </summary>
        protected PhantomArrayList<PhantomWordWrapText> pList_PayoutTexts = new PhantomArrayList<PhantomWordWrapText>();
        protected PhantomArrayList<int> pList_PayoutsPageNumber = new PhantomArrayList<int>();
        protected PhantomArrayList<int> pList_AnimSymbolsPageNumber = new PhantomArrayList<int>();
        protected PhantomArrayList<int> pList_AnimSymbolsSymbolNumber = new PhantomArrayList<int>();
        protected PhantomArrayList<PhantomButton> pList_ButtonsSymbolAnims = new PhantomArrayList<PhantomButton>();
        protected PhantomArrayList<PhantomSprite> pList_AnimatingSymbols = new PhantomArrayList<PhantomSprite>();
        protected PhantomArrayList<PhantomSprite> pList_ParticlesForSymbols = new PhantomArrayList<PhantomSprite>();
        protected PhantomArrayList<int> pList_ParticleForSymbolsPageNumber = new PhantomArrayList<int>();
        protected PhantomArrayList<PhantomButton> pList_ButtonsSymbolParticles = new PhantomArrayList<PhantomButton>();
        /// <summary>
        /// One flag per particle sprite, recording whether its particles have started during the
        /// current hover.
        /// </summary>
        protected PhantomArrayList<bool> pList_HasParticlePlayedForThisMouseOver = new PhantomArrayList<bool>();

        /// <summary>
        /// Filled once by InitCoords and read by BUTTON_POSITIONS index.
        /// </summary>
        protected PhantomArrayList<PhantomRect> pArrayList_ButtonRects = new PhantomArrayList<PhantomRect>();
    }
}
