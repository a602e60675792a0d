/*
 * Shows paychart help pages that are downloaded on demand instead of bundled: on open it fetches a
 * JSON list of page files, creates one on-demand texture per file, then streams and shows one page
 * at a time. A private state value drives Update: HelpPageInfoLoading polls the JSON asset,
 * StreamingPage polls the current page texture, and PageLoaded gates the next and previous
 * buttons. Each page image is loaded into one shared Texture2D, which a single PhantomTexture and
 * payglass sprite wrap. A failed download closes the paycharts and broadcasts an error event.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot
{
    public class HydraOnDemandPaychart : HydraPaychart
    {
        /// <summary>
        /// Name of the JSON asset that lists the page image files and whether they are
        /// multiresolution.
        /// </summary>
        private const string STREAMING_ASSET_HELPFILE = "HelpPage.json";
        /// <summary>
        /// Static server path shared by all instances; the constructor fills a default only when it
        /// is null or empty, so a value set by the client beforehand is kept.
        /// </summary>
        public static string CONFIG_StreamingAssetServer;

        private OnDemandPathSettings pathSettings;
        private OnDemandTextAsset helpPageInfo;
        private OnDemandTexture[] helpPageTextures;
        private StreamingPagechartState m_currentStreamingState;
        PhantomTexture spriteTexture;
        Texture2D streamingTargetTexture;
        /// <summary>
        /// True from opening until the first page image arrives, so the open movement, extra
        /// elements and open sound happen once per opening, not on every page turn.
        /// </summary>
        bool isOpening;

        private enum StreamingPagechartState
        {
            Initalized,
            HelpPageInfoLoading,
            StreamingPage,
            PageLoaded,
            ClosingPaycharts,
        }

        /// <summary>
        /// Throws if the folder name is null, empty or contains a space; the name is passed with
        /// the server path to OnDemandPathSettings for every asset this class loads.
        /// </summary>
        public HydraOnDemandPaychart(string gameFolderName)
        {
            if (string.IsNullOrEmpty(gameFolderName) || gameFolderName.Contains(" "))
            {
                throw new NullReferenceException("You must provide a proper GameFolderName IE: EpicMonopoly");
            }

            // This runs on every construction and fills in a default only when no client has set
            // the static field.
            if (string.IsNullOrEmpty(CONFIG_StreamingAssetServer))
                CONFIG_StreamingAssetServer =
                    "https://ondemand.example/OnDemandAssets/Paycharts/Mobile";

            if (string.IsNullOrEmpty(CONFIG_StreamingAssetServer))
            {
                throw new NullReferenceException("CONFIG_StreamingAssetServer was not Set! Clients must set this variable before launching a game");
            }

            pathSettings = new OnDemandPathSettings(gameFolderName, CONFIG_StreamingAssetServer);
            helpPageInfo = new OnDemandTextAsset(STREAMING_ASSET_HELPFILE, pathSettings);
            helpPageInfo.ClearCache();       // Why clear cache? help files content will change...a lot! If we want active downloads we need to know
                                            // that the help pages have changed. For simplicity, clear the cache so the client ALWAYS has to download
                                            // help pages from the server.
            helpPageInfo.OnErrorEvent += HandleonErrorEvent;
            // A 1x1 placeholder that every page image is loaded into; UnloadStreamingAssets
            // shrinks it back to 1x1.
            streamingTargetTexture = new Texture2D(1, 1, TextureFormat.RGB565, false);
            streamingTargetTexture.filterMode = FilterMode.Trilinear;
            // Update does nothing in Initalized, so no download starts until HandleOpenPaycharts
            // moves the state on.
            currentStreamingState = StreamingPagechartState.Initalized;
        }

        private StreamingPagechartState currentStreamingState
        {
            get
            {
                return m_currentStreamingState;
            }
            set
            {
                if (value != m_currentStreamingState)
                {
                    m_currentStreamingState = value;
                }
            }
        }
        protected override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            // Closing the paycharts releases the JSON asset and shrinks the shared page texture.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, UnloadStreamingAssets);
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            // The shared page texture is destroyed here, so the instance cannot show pages after
            // its listeners are removed.
            UnityEngine.GameObject.Destroy(streamingTargetTexture);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, UnloadStreamingAssets);
        }

        /// <summary>
        /// Handles failures of both the JSON asset and any page texture: it first asks the game to
        /// return from the payglass, then reports the failed asset, naming pages by their
        /// zero-based current index.
        /// </summary>
        private void HandleonErrorEvent(IOnDemandAsset asset, OnDemandErrorCodes errorCode, string errorMessage)
        {
            // Something went wrong during a DL...close paycharts
            SlotEventDispatcher.Broadcast(new SlotEventRequestPayglassReturnToGameExternal());
            string requestedAssetName;
            if (asset == helpPageInfo)
            {
                requestedAssetName = "Error Loading Help Page Info";
            }
            else
            {
                requestedAssetName = "Error Loading Help Page " + m_iCurrentPaychartIndex;
            }

            SlotEventDispatcher.Broadcast(OnDemandPaychartEvent.CreateError(asset, errorCode, requestedAssetName));
        }

        protected override void HandleOpenPaycharts(SlotEvent e)
        {
            // Each opening starts at the first page; HelpPageInfoLoading makes Update poll or
            // start the JSON download.
            m_iCurrentPaychartIndex = 0;
            currentStreamingState = StreamingPagechartState.HelpPageInfoLoading;
            isOpening = true;
        }

        protected override void HandleNextButton(ButtonEvent e)
        {
            // Page turns are ignored while a page is still streaming, so the index cannot move
            // away from the texture being loaded.
            if (currentStreamingState == StreamingPagechartState.PageLoaded)
            {
                m_iCurrentPaychartIndex++;
                ChangePaychartPage();
            }
        }

        protected override void HandlePreviousButton(ButtonEvent e)
        {
            if (currentStreamingState == StreamingPagechartState.PageLoaded)
            {
                m_iCurrentPaychartIndex--;
                ChangePaychartPage();
            }
        }

        protected override void HandleReturnToGameButton(ButtonEvent e)
        {
            if (currentStreamingState == StreamingPagechartState.ClosingPaycharts)
            {
                return;
            }

            // Unloads the current page only when the list exists, the index is in range, the entry
            // is set and its state is past UNDEFINED.
            if (helpPageTextures != null &&
                helpPageTextures.Length > m_iCurrentPaychartIndex &&
                helpPageTextures[m_iCurrentPaychartIndex] != null &&
                helpPageTextures[m_iCurrentPaychartIndex].GetCurrentState() != OnDemandState.UNDEFINED)
            {
                helpPageTextures[m_iCurrentPaychartIndex].Unload();
            }

            currentStreamingState = StreamingPagechartState.ClosingPaycharts;
            HandlePageCloseMovement();
        }

        /// <summary>
        /// Initalized returns without calling base.Update, so the base paychart is not updated
        /// until opened; PageLoaded, ClosingPaycharts and the loading states all run the base
        /// update.
        /// </summary>
        public override void Update()
        {
            switch (currentStreamingState)
            {
                case StreamingPagechartState.Initalized:
                    return;
                case StreamingPagechartState.HelpPageInfoLoading:
                    UpdateHelpPageInfo();
                    break;
                case StreamingPagechartState.StreamingPage:
                    UpdateStreamingPage();
                    break;
                default:
                    break;
            }

            base.Update();
        }

        private void UpdateHelpPageInfo()
        {
            helpPageInfo.Update();
            if (helpPageInfo.GetCurrentState() == global::OnDemandState.Loaded)
            {
                // The page list is built only the first time the JSON loads; later openings, after
                // the JSON reloads, reuse the same OnDemandTexture objects and go straight to
                // ChangePaychartPage.
                if (helpPageTextures == null)
                {
                    global::OnDemandHelpPageDefinition onDemandHelpPageDefinition =
                        JsonConvert.DeserializeObject<global::OnDemandHelpPageDefinition>(helpPageInfo.GetText());

                    SlotEventDispatcher.Broadcast(OnDemandPaychartEvent.CreateDownloadEnd(helpPageInfo));
                    helpPageTextures = new OnDemandTexture[onDemandHelpPageDefinition.files.Length];

                    for (int iIndex = 0; iIndex < helpPageTextures.Length; iIndex++)
                    {
                        OnDemandTexture asset =
                            new OnDemandTexture(onDemandHelpPageDefinition.files[iIndex], pathSettings, onDemandHelpPageDefinition.multiresolution);

                        asset.OnImageLoaded += HandleOnImageLoaded;
                        asset.OnErrorEvent += HandleonErrorEvent;
                        helpPageTextures[iIndex] = asset;
                    }
                }
                ChangePaychartPage();
            }
            else if (helpPageInfo.ReadyToStart())
            {
                SlotEventDispatcher.Broadcast(OnDemandPaychartEvent.CreateDownloadBegin(
                    assetBeingDownloaded: helpPageInfo,
                    message: "Downloading Help Page Info"
                ));
                helpPageInfo.Load();
            }
        }

        private void UpdateStreamingPage()
        {
            // No bounds check here; the index has already been wrapped into range by
            // ChangePaychartPage.
            OnDemandTexture asset = helpPageTextures[m_iCurrentPaychartIndex];
            asset.Update();

            // A finished page sets PageLoaded, which re-enables the page buttons, and the asset is
            // unloaded; the page on screen comes from the shared texture that HandleOnImageLoaded
            // fills.
            if (asset.GetCurrentState() == OnDemandState.Loaded)
            {
                m_currentStreamingState = StreamingPagechartState.PageLoaded;

                asset.Unload();
            }

            else if (asset.GetCurrentState() == OnDemandState.UNDEFINED || asset.GetCurrentState() == OnDemandState.Cancelled)
            {
                // An UNDEFINED or Cancelled page starts a new download; the message numbers pages
                // from one, so index 0 is shown as page 1.
                SlotEventDispatcher.Broadcast(
                    OnDemandPaychartEvent.CreateDownloadBegin(assetBeingDownloaded: asset, message: "Downloading Help Page " + (m_iCurrentPaychartIndex + 1))
                );
                asset.Load();
            }
        }

        /// <summary>
        /// Subscribed to every page texture, but it uses the current index rather than the sender,
        /// since UpdateStreamingPage only loads the current page.
        /// </summary>
        private void HandleOnImageLoaded()
        {
            LoadPhantomTexture(helpPageTextures[m_iCurrentPaychartIndex]);
            SlotEventDispatcher.Broadcast(OnDemandPaychartEvent.CreateDownloadEnd(helpPageTextures[m_iCurrentPaychartIndex]));
        }

        private void LoadPhantomTexture(OnDemandTexture targetPageTexture)
        {
            // Each new page overwrites the same texture; the PhantomTexture and sprite are created
            // once and keep wrapping it, and ResetUV runs after every copy.
            targetPageTexture.LoadIntoTexture(streamingTargetTexture);
            if (spriteTexture == null)
            {
                spriteTexture = new PhantomTexture(streamingTargetTexture);
            }
            spriteTexture.ResetUV();

            if (pSprite_Payglass == null)
            {
                pSprite_Payglass = new PhantomSprite();
                pSprite_Payglass.CreateFromPhantomTexture(spriteTexture);
                pSprite_Payglass.SetDesiredDimensions(prPayglassDrawRect.w, prPayglassDrawRect.h);
            }

            if (isOpening)
            {
                HandlePageOpenMovement();
                SetPageOnExtraElements();
                PlayPaychartOpenSound();
                isOpening = false;
            }
        }

        protected override void ChangePaychartPage()
        {
            // Wraps the index both ways: with 5 pages, 5 % 5 gives 0, and -1 % 5 gives -1 in C#,
            // which the next step turns into 4.
            m_iCurrentPaychartIndex = m_iCurrentPaychartIndex % helpPageTextures.Length;
            if (m_iCurrentPaychartIndex < 0)
            {
                m_iCurrentPaychartIndex += helpPageTextures.Length;
            }

            // While the base paychart is closing the index still wraps, but no new page stream is
            // started.
            if (ePaychartState != HydraPaychartEnums.STATE_PAY_CHARTS_CLOSING)
            {
                currentStreamingState = StreamingPagechartState.StreamingPage;
            }
        }

        private void UnloadStreamingAssets(SlotEvent e = null)
        {
            // Acts only when the JSON is loaded; page textures are left alone, and the shared
            // texture is shrunk to 1x1 and applied to drop the last page image.
            if (helpPageInfo.GetCurrentState() == global::OnDemandState.Loaded)
            {
                helpPageInfo.Unload();
                streamingTargetTexture.Resize(1, 1);
                streamingTargetTexture.Apply();
            }
        }
    }
}
