namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// What the on-demand paychart tells while it streams its help pages: a download began (with
	/// the message to show), a download ended, or one failed (with its error code and what was asked
	/// for).
	/// </summary>
	public class OnDemandPaychartEvent : SlotEvent
	{
		public enum Kinds
		{
			DOWNLOAD_BEGIN,
			DOWNLOAD_END,
			ERROR
		}

		public Kinds kind;
		public IOnDemandAsset asset;
		public string message;
		public OnDemandErrorCodes errorCode;

		protected OnDemandPaychartEvent(Kinds _kind, IOnDemandAsset _asset, string _message) : base(SlotEventTypes.ON_DEMAND_PAYCHART)
		{
			kind = _kind;
			asset = _asset;
			message = _message;
		}

		public static OnDemandPaychartEvent CreateDownloadBegin(IOnDemandAsset assetBeingDownloaded, string message)
		{
			return new OnDemandPaychartEvent(Kinds.DOWNLOAD_BEGIN, assetBeingDownloaded, message);
		}

		public static OnDemandPaychartEvent CreateDownloadEnd(IOnDemandAsset downloadedAsset)
		{
			return new OnDemandPaychartEvent(Kinds.DOWNLOAD_END, downloadedAsset, string.Empty);
		}

		public static OnDemandPaychartEvent CreateError(IOnDemandAsset failedAsset, OnDemandErrorCodes _errorCode, string requestedAssetName)
		{
			OnDemandPaychartEvent e = new OnDemandPaychartEvent(Kinds.ERROR, failedAsset, requestedAssetName);
			e.errorCode = _errorCode;
			return e;
		}
	}
}
