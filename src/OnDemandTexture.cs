/*
 * Holds image bytes for later decoding into a Texture2D, with an optional two-stage mode that
 * fetches a low-resolution file and then a high one. Each stage's name inserts _Low or _High
 * before the dot, so Demo.png becomes Demo_Low.png. multiRezState tells the shared download and
 * cache steps which stage they serve. OnImageLoaded fires whenever new bytes arrive, so in that
 * mode it can fire twice.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// On Demand Data for Textures
/// </summary>
public class OnDemandTexture : OnDemandAsset
{
    public event Action OnImageLoaded;

    private byte[] m_textureBytes;
    private bool multiRez;
    private MultiRezState multiRezState;
    private enum MultiRezState
    {
        Idle,
        LoadingLow,
        LoadingHigh,
        Complete
    }

    public OnDemandTexture(string targetFileName = null, OnDemandPathSettings pathSettings = null, bool multiResolution = false) : base(targetFileName, pathSettings) { multiRez = multiResolution; }

    public void LoadIntoTexture(Texture2D target)
    {
        // Decodes whatever bytes were stored last; on failure the asset is unloaded and then
        // marked Error.
        if (!target.LoadImage(m_textureBytes))
        {
            Unload();
            DispatchError(OnDemandErrorCodes.LoadIntoTextureError, "Error loading into texture");
        }
    }

    public override void ClearCache()
    {
        if (multiRez)
        {
            // Removes both stage files; Replace changes every dot in the name.
            FileInfo localFile = pathSettings.GetLocalFileInfo(m_targetFileName.Replace(".", "_Low."));
            if (localFile.Exists)
            {
                localFile.Delete();
            }

            localFile = pathSettings.GetLocalFileInfo(m_targetFileName.Replace(".", "_High."));
            if (localFile.Exists)
            {
                localFile.Delete();
            }
        }
        else
        {
            base.ClearCache();
        }
    }

    protected override void Unload_Internal()
    {
        m_textureBytes = null;
        m_currentState = OnDemandState.Idle;
    }

    protected override void StartLoading()
    {
        if (multiRez)
        {
            FileInfo localFileLow = pathSettings.GetLocalFileInfo(m_targetFileName.Replace(".", "_Low."));
            FileInfo localFileHigh = pathSettings.GetLocalFileInfo(m_targetFileName.Replace(".", "_High."));

            if (localFileHigh.Exists)
            {
                // A cached high file ends loading at once with no download.
                LoadLocalFile(localFileHigh);
                m_currentState = OnDemandState.Loaded;
                multiRezState = MultiRezState.Complete;
                DispatchOnImageLoaded();
            }
            else if (localFileLow.Exists)
            {
                LoadLocalFile(localFileLow);
                // The low image is announced straight away, then the high version is fetched while
                // it is shown.
                DispatchOnImageLoaded();

                CleanUpWWW();
                m_wwwLoader = new WWW(pathSettings.GetServerPath(m_targetFileName.Replace(".", "_High.")));
                m_currentState = OnDemandState.Downloading;
                multiRezState = MultiRezState.LoadingHigh;
            }
            else
            {
                CleanUpWWW();
                m_wwwLoader = new WWW(pathSettings.GetServerPath(m_targetFileName.Replace(".", "_Low.")));
                m_currentState = OnDemandState.Downloading;
                multiRezState = MultiRezState.LoadingLow;
            }
        }
        else
        {
            base.StartLoading();
        }
    }

    private void DispatchOnImageLoaded()
    {
        if (OnImageLoaded != null)
        {
            OnImageLoaded();
        }
    }

    protected override void LoadLocalFile(FileInfo localFile)
    {
        m_textureBytes = File.ReadAllBytes(localFile.FullName);
        // In multi-resolution mode the caller sets the state, since a low file is only an
        // intermediate step.
        if (!multiRez)
        {
            m_currentState = OnDemandState.Loaded;
        }
    }

    protected override void LoadWebFile()
    {
        m_textureBytes = m_wwwLoader.bytes;
        DispatchOnImageLoaded();
        // After the low stage, chaining the high download keeps the state Downloading so Update
        // keeps polling.
        if (multiRez && multiRezState == MultiRezState.LoadingLow)
        {
            CleanUpWWW();
            m_wwwLoader = new WWW(pathSettings.GetServerPath(m_targetFileName.Replace(".", "_High.")));
            m_currentState = OnDemandState.Downloading;
            multiRezState = MultiRezState.LoadingHigh;
        }
        else
        {
            m_currentState = OnDemandState.Loaded;
            multiRezState = MultiRezState.Complete;
        }
    }

    protected override void CacheLocalFileFromWeb()
    {
        if (multiRez)
        {
            FileInfo localFile;
            // Must run before LoadWebFile advances multiRezState; Update calls them in that order.
            if (multiRezState == MultiRezState.LoadingLow)
            {
                localFile = pathSettings.GetLocalFileInfo(m_targetFileName.Replace(".", "_Low."));
            }
            else
            {
                localFile = pathSettings.GetLocalFileInfo(m_targetFileName.Replace(".", "_High."));
            }

            if (!localFile.Directory.Exists)
            {
                localFile.Directory.Create();
            }


            File.WriteAllBytes(localFile.FullName, m_wwwLoader.bytes);
        }
        else
        {
            base.CacheLocalFileFromWeb();
        }
    }
}
