/*
 * Read-only holder for a multiresolution flag and a file list. Json.NET's opt-in mode serializes
 * only the two private fields, under the keys "multRez" and "files".
 */
using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class OnDemandHelpPageDefinition
{
    [JsonProperty("multRez")]
    private bool m_multiresolution;

    [JsonProperty("files")] 
    private string[] m_files;

    public OnDemandHelpPageDefinition(bool multiresolution, string[] files)
    {
        m_multiresolution = multiresolution;
        m_files = files;
    }

    public bool multiresolution
    {
        get
        {
            return m_multiresolution;
        }
    }

    public string[] files
    {
        get
        {
            return m_files;
        }
    }
}
