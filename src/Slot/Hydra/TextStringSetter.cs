namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A text that is set now and read later: a SetTextQueuedAction shows whatever it holds when
    /// the action runs, so a tally can be queued before its amount is known.
    /// </summary>
    public class TextStringSetter
    {
        public string Text { get; set; }

        public TextStringSetter()
        {
            Text = string.Empty;
        }
    }
}
