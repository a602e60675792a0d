/*
 * Keeps a downloaded or cached file as a string, setting Loaded when text arrives from either
 * source and going back to Idle on unload.
 */
using System.IO;

/// <summary>
/// On demand data for Text
/// </summary>
public class OnDemandTextAsset : OnDemandAsset
{
    private string m_text;

    public OnDemandTextAsset(string targetFileName = null, OnDemandPathSettings pathSettings = null) : base(targetFileName, pathSettings) { }
    public string GetText()
    {
        return m_text;
    }

    protected override void Unload_Internal()
    {
        // Clearing the text means GetText returns null after unload.
        m_text = null;
        m_currentState = OnDemandState.Idle;
    }

    protected override void LoadLocalFile(FileInfo localFile)
    {
        m_text = File.ReadAllText(localFile.FullName);
        m_currentState = OnDemandState.Loaded;
    }

    protected override void LoadWebFile()
    {
        m_text = m_wwwLoader.text;
        m_currentState = OnDemandState.Loaded;
    }
}
