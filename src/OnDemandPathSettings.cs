using System;
using System.IO;
using UnityEngine;

/// <summary>
/// This class defines where OnDemand should be looking on the server and locally for the media
/// </summary>
public class OnDemandPathSettings
{
    const string ERROR_MSG = "{0} can not be set to be Null or Empty";

    /// <summary>
    /// Contains info about the local folder
    /// </summary>
    public DirectoryInfo localDirectoryInfo { get { return m_localDirectoryInfo; } }
    private DirectoryInfo m_localDirectoryInfo;

    /// <summary>
    /// Gets/sets the parent folder where the on demand assets will be downloaded within. Also trims forward and back slashes off the beginning and end of the folder name
    /// </summary>
    public string folderName
    {
        get { return m_folderName; }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new Exception(string.Format(ERROR_MSG, "folderName"));
            }

            // Example: "/Deploy/" becomes "Deploy", so paths never get doubled slashes.
            m_folderName = value.Trim(new char[] { '/', '\\' });
            // Cached files live under the temporary cache path, which the system may clear.
            m_localDirectoryInfo = new DirectoryInfo(Application.temporaryCachePath + "/" + m_folderName);            
        }
    }

    /// <summary>
    /// Gets/sets the server url. Also adds a forward slash to the end of the url if one did not already exist
    /// </summary>
    public string serverURL
    {
        get { return m_serverURL; }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new Exception(string.Format(ERROR_MSG, "serverURL"));
            }

            m_serverURL = value.TrimEnd(new char[] { '/', '\\' }) + "/";
        }
    }

    private string m_folderName;
    private string m_serverURL;

    /// <summary>
    /// Create path settings with a given local parent folder, and server location
    /// 
    /// i.e. localFolder=TestDeployment would contain the on demand data within serverURL/TestDeployment/Demo.unity3d
    /// and the media will be downloaded to Application.temporaryCachePath/TestDeployment/Demo.unity3d
    /// </summary>
    /// <param name="localFolder"></param>
    /// <param name="serverURL"></param>
    public OnDemandPathSettings(string localFolder, string serverURL)
    {
        // Going through the setters applies their validation and trimming; null or empty throws
        // here.
        folderName = localFolder;
        this.serverURL = serverURL;

    }

    public FileInfo GetLocalFileInfo(string m_targetFileName)
    {
        // The target name is appended as given, so it may contain subfolders.
        return new FileInfo(m_localDirectoryInfo.FullName + "/" + m_targetFileName);
    }
    public string GetServerPath(string m_targetFileName)
    {
        return m_serverURL + m_folderName + "/" + m_targetFileName;
    }
}
