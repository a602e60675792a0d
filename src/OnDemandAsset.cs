/*
 * Base for assets fetched from a server once and afterwards read from a local cache file. Load
 * checks state and paths, then StartLoading either reads the cached file through the subclass's
 * LoadLocalFile or starts a WWW request and enters Downloading. Update must then be polled; when
 * the request finishes it writes the bytes to the cache and hands over to LoadWebFile. Failures go
 * through DispatchError, which sets the Error state and raises OnErrorEvent, while subclasses set
 * Loaded or Idle themselves.
 */
using System;
using System.IO;
using UnityEngine;

public abstract class OnDemandAsset : IOnDemandAsset
{
    #region Error Handling
    /// <summary>
    /// Handlers run after the state has already been set to Error.
    /// </summary>
    public delegate void OnDemandError(IOnDemandAsset asset, OnDemandErrorCodes errorCode, string errorMessage);
    public event OnDemandError OnErrorEvent;
    #endregion

    #region Properties
    public OnDemandClearSettings cacheClearSettings { get { return m_cacheClearSettings; } set { m_cacheClearSettings = value; } }
    public OnDemandPathSettings pathSettings { get { return m_pathSettings; } set { m_pathSettings = value; } }
    #endregion

    protected OnDemandPathSettings m_pathSettings;
    /// <summary>
    /// Live download request; it stays set after success and is disposed only through CleanUpWWW.
    /// </summary>
    protected WWW m_wwwLoader;
    protected string m_targetFileName;
    protected OnDemandState m_currentState;
    protected OnDemandClearSettings m_cacheClearSettings = OnDemandClearSettings.SystemControlled;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="targetFileName">Name of the file that should be downloaded</param>
    /// <param name="pathSettings">An instance of the local/web path settings</param>
    public OnDemandAsset(string targetFileName, OnDemandPathSettings pathSettings)
    {
        m_targetFileName = targetFileName;
        m_pathSettings = pathSettings;
    }

    public void Load()
    {
        // Only an already Loaded asset is refused; calling again while Downloading restarts the
        // request.
        if (m_currentState == OnDemandState.Loaded)
        {
            throw new Exception("Data is Already Loaded, you must unload the current data to load up new data");
        }
        else if(m_pathSettings == null || string.IsNullOrEmpty(m_targetFileName))
        {
            throw new NullReferenceException("pathSettings and/or targetFileName is null");
        }

        StartLoading();

    }
    protected virtual void StartLoading()
    {
        FileInfo localFileInfo = pathSettings.GetLocalFileInfo(m_targetFileName);

        if (localFileInfo.Exists)
        {
            try
            {
                // The base never sets Loaded here; the subclass override must.
                LoadLocalFile(localFileInfo);
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
                // Exceptions are logged and turned into the Error state rather than passed to the
                // caller of Load.
                DispatchError(OnDemandErrorCodes.LocalFileReadError, "Attempting to Read Local File threw Exception");
            }
        }
        else
        {
            // Disposes any earlier request first, so each asset has at most one download at a
            // time.
            CleanUpWWW();
            m_wwwLoader = new WWW(pathSettings.GetServerPath(m_targetFileName));
            m_currentState = OnDemandState.Downloading;
        }

    }
    protected abstract void LoadLocalFile(FileInfo localFile);

    public virtual void ClearCache()
    {
        FileInfo localFile = pathSettings.GetLocalFileInfo(m_targetFileName);

        if(localFile.Exists)
        {
            // Only the cached file is removed; data already in memory stays loaded.
            localFile.Delete();
        }
    }

    public void Update()
    {
        if (m_currentState == OnDemandState.Downloading)
        {
            // Nothing happens until the request reports done, so Update has to be called
            // repeatedly, for example once per frame.
            if (m_wwwLoader.isDone)
            {

                if (string.IsNullOrEmpty(m_wwwLoader.error))
                {

                    try
                    {
                        // Caching runs before LoadWebFile, so subclasses still see the stage they
                        // started with while choosing where to write.
                        CacheLocalFileFromWeb();
                    }
                    catch (Exception ex)
                    {
                        Debug.LogException(ex);
                        DispatchError(OnDemandErrorCodes.LocalFileWriteError, "Attempting to Cache Local File threw Exception");
                        // Skips LoadWebFile, so a failed cache write never leads to a Loaded
                        // asset.
                        return;
                    }

                    LoadWebFile();
                }
                else
                {
                    DispatchError(OnDemandErrorCodes.WebError, "Attempt to Load from " + m_wwwLoader.url + "\nWebMessage: " + m_wwwLoader.error);
                }

            }

        }

    }

    protected virtual void CacheLocalFileFromWeb()
    {
        FileInfo localFile = pathSettings.GetLocalFileInfo(m_targetFileName);

        if (!localFile.Directory.Exists)
        {
            // Creates the cache folder on first download; WriteAllBytes then replaces any existing
            // file.
            localFile.Directory.Create();
        }


        File.WriteAllBytes(localFile.FullName, m_wwwLoader.bytes);

    }
    protected abstract void LoadWebFile();
    
    /// <summary>
    /// Sets the name of the file that should be loaded
    /// </summary>
    /// <param name="name">Name of the target file</param>
    public void SetTarget(string name)
    {
        m_targetFileName = name;
    }
    /// <summary>
    /// Returns true if the current state is Idle, Error, Cancelled
    /// </summary>
    public bool ReadyToStart()
    {
        // The non-short-circuit | on bools gives the same result as || here.
        return m_currentState == OnDemandState.Idle | m_currentState == OnDemandState.Error | m_currentState == OnDemandState.Cancelled;
    }
    /// <summary>
    /// Returns the Current OnDemand State
    /// </summary>
    public OnDemandState GetCurrentState()
    {
        return m_currentState;
    }
    /// <summary>
    /// Returns the level of progress when downloading
    /// </summary>
    /// <returns>If data is loaded, 1f will be returned. If data is not currently being downloaded
    /// -1f will be returned.</returns>
    public float Progress()
    {
        // Checked first, so a finished asset reports 1 even while its loader is still set.
        if (m_currentState == OnDemandState.Loaded)
        {
            return 1;
        }
        else if (m_wwwLoader == null)
        {
            // -1 means no request exists, for example before Load or after Unload.
            return -1;
        }

        return m_wwwLoader.progress;

    }

    public void Unload()
    {
        CleanUpWWW();

        // A finished asset clears its data through the subclass; anything else, including a
        // download in progress, becomes Cancelled, which ReadyToStart accepts.
        if (m_currentState == OnDemandState.Loaded)
        {
            Unload_Internal();
        }
        else
        {
            m_currentState = OnDemandState.Cancelled;
        }

    }
    protected abstract void Unload_Internal();

    protected void CleanUpWWW()
    {
        if (m_wwwLoader != null)
        {
            m_wwwLoader.Dispose();
            m_wwwLoader = null;
        }

    }

    protected void DispatchError(OnDemandErrorCodes errorCode, string errorMessage)
    {
        // State changes before the log and the event, so a handler that calls Load again sees
        // Error.
        m_currentState = OnDemandState.Error;
        Debug.LogError("OnDemandError Occured : " + errorCode.ToString() + "\n" + errorMessage);
        if (OnErrorEvent != null)
        {
            OnErrorEvent(this, errorCode, errorMessage);
        }

    }
}
