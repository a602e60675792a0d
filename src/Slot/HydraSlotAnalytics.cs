using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	/// <summary>
	/// Hydra-specific slot statistic tracking.
	/// </summary>
	public class HydraSlotAnalytics {
		/// <summary>
		/// Marks a reel stop that has not been recorded since the last reset. ResetReelStops fills
		/// every slot with this value, and retained copies start out filled with it too.
		/// </summary>
		public const int	INVALID_DATA = -1;
		
		/// <summary>
		/// Indexed as [set][reel][subreel] and holds reel stop indices. The constructor sizes only
		/// the set dimension, so each set's reels and subreels must be set up through
		/// InitReelCountAtSetID and InitSubreelCountForReelAtSetID before stops are written or
		/// reset.
		/// </summary>
		private int[][][]				iMostRecentReelStops;
		/// <summary>
		/// One entry per retained spin. Each entry has the same shape as iMostRecentReelStops.
		/// </summary>
		private PhantomArrayList<int[][][]> pList_RetainedReelstops;
		private bool					bShouldRetainSpins			= false;
		/// <summary>
		/// While retaining, this stays true until the first stop of a spin is written. That first
		/// write pushes a new retained entry, and later writes in the same spin go into it.
		/// </summary>
		private bool					bIsFirstRetainedIndex		= true;
		private bool					bIsCleanSpin				= true;
		
		/// <summary>
		/// This holds the bet for the spin as a negative number, because OnSpinStarted subtracts
		/// the bet. SubmitSpinData subtracts it again, so the lifetime bet total comes out
		/// positive.
		/// </summary>
		private long					totalCreditsBetForSpin;
		private long					totalCreditsWonForSpin;
		
		private int						totalLifetimeSpins;
		private long					totalLifetimeCreditsBet;
		private long					totalLifetimeCreditsWon;
		
		/// <summary>
		/// The bonus and free-spin tallies are indexed by bonus ID. Only IDs from 0 to 499 are
		/// counted, and events with any other ID are logged and skipped.
		/// </summary>
		private float[]					bonusValue					= new float[500];
		private int[]					totalBonusCount				= new int[500];
		private float[]					nFSValue					= new float[500];
		private int[]					totalFSCount				= new int[500];
		
		public	string	statsLine;
		
		private Dictionary<string, string>	_dSpinData;
		
		public HydraSlotAnalytics(int nSetCount) {
			iMostRecentReelStops		= new int[nSetCount][][];
			
			pList_RetainedReelstops		= new PhantomArrayList<int[][][]>();
			bShouldRetainSpins			= false;
			bIsFirstRetainedIndex		= true;
			bIsCleanSpin				= true;
		}

		public Dictionary<string, string> dSpinData {
			get { return _dSpinData; }
		}

		void AddSlotEventListeners() {
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, OnPayout);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStarted);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
		}
		
		void RemoveSlotEventListeners() {
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, OnPayout);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStarted);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
		}

		/// <summary>
		/// Adds an empty set to the bottom of the list of reel stops.
		/// </summary>
		public void PushNewReelStopSet() {
			// Grows the set dimension by one. Existing sets keep the same inner arrays, and the
			// new last set is null until InitReelCountAtSetID fills it.
			int iPushedSetIndex			= iMostRecentReelStops.Length + 1;
			int[][][] iReelStopsClone	= new int[iPushedSetIndex][][];
			
			for (int i = 0; i < iMostRecentReelStops.Length; i++) {
				iReelStopsClone[i] = iMostRecentReelStops[i];
			}
			iMostRecentReelStops = iReelStopsClone;
		}
		
		/// <summary>
		/// Removes the reelstop set at the end.
		/// </summary>
		public void PopNewestReelStopSet() {
			// Drops the last set. If there are no sets, the array length here is -1 and the
			// allocation throws.
			int iPoppedSetIndex			= iMostRecentReelStops.Length - 1;
			int[][][] iReelStopsClone	= new int[iPoppedSetIndex][][];
			
			for (int i = 0; i < iReelStopsClone.Length; i++) {
				iReelStopsClone[i] = iMostRecentReelStops[i];
			}
			iMostRecentReelStops = iReelStopsClone;
		}
		
		public int[][][] GetReelStops() {
			return iMostRecentReelStops;
		}
		
		public int GetNumberOfRetainedSpins() {
			return pList_RetainedReelstops.Size();
		}
		
		public PhantomArrayList<int[][][]> GetRetainedReelStops() {
			return pList_RetainedReelstops;
		}

		public bool GetIsSpinClean() {
			return bIsCleanSpin;
		}

		/// <summary>
		/// Records that this spin has ended badly and should be invalidated.
		/// </summary>
		public void RecordIsSpinClean(bool bIsClean) {
			// Once a spin is marked unclean it stays unclean. Only Reset with retention off sets
			// the flag back to true.
			if (bIsCleanSpin) {
				bIsCleanSpin = bIsClean;
			}
		}
				
		/// <summary>
		/// Forcefully adapts the reel stops 3D array to fit the new list.
		/// </summary>
		/// <param name="nReelCount">Number of reels on the base or free game.</param>
		public void InitReelCountAtSetID(int iSetID, int nReelCount) {
			iMostRecentReelStops[iSetID] = new int[nReelCount][];
		}

		/// <summary>
		/// Forcefully adapts the reelstops 3D array to fit the new list.
		/// </summary>
		/// <param name="iReelID">The ID of the reel to initialize with a subreel count.</param>
		/// <param name="nSubreelCount">Number of subreels on the specified reel.</param>
		public void InitSubreelCountForReelAtSetID(int iSetID, int iReelID, int nSubreelCount) {
			iMostRecentReelStops[iSetID][iReelID] = new int[nSubreelCount];
		}
		
		/// <summary>
		/// Clones the slot stats for this spin.
		/// </summary>
		/// <returns>HydraSlotAnalytics, a clone of this set of stats.</returns>
		public virtual HydraSlotAnalytics Clone() {
			// The clone gets the same number of sets, and its inner arrays are rebuilt in
			// CopyReelstopsIntoClone.
			HydraSlotAnalytics clone = new HydraSlotAnalytics(iMostRecentReelStops.Length);
			CopyDataIntoClone(clone);
			return clone;
		}
		
		/// <summary>
		/// Handles some behind the scenes stuff when a new spin begins.
		/// </summary>
		/// <param name="bShouldRetainLastSpin">Used when a retrigger requires that we keep the reelstops for the spin prior to the retrigger.</param>
		public virtual void Reset(bool bShouldRetainLastSpin) {
			// When retention is on, the current stops and the clean flag are kept. This lets the
			// spin before a retrigger survive, while new stops go into a fresh retained entry.
			bShouldRetainSpins			= bShouldRetainLastSpin;
			bIsFirstRetainedIndex		= true;
			// A new dictionary is made for every spin. The handlers use Add with fixed keys, so an
			// event of the same type firing twice before the next Reset throws a duplicate-key
			// error.
			_dSpinData = new Dictionary<string, string>();
			
			if (!bShouldRetainSpins) {
				ResetReelStops();
				bIsCleanSpin = true;
			}
		}
		
		/// <summary>
		/// Gets rid of all saved reelstop data. This does not reset current reelstops.
		/// </summary>
		public virtual void ClearRetainedData() {
			pList_RetainedReelstops.Clear();
		}
		
		/// <summary>
		/// Records the current reels taken when the update is occurring.
		/// </summary>
		/// <param name="iSetID">Base or Free</param>
		/// <param name="iReelID">Reel 0, 1, 2, 3, etc</param>
		/// <param name="iSubreelID">Subreel part of the reel 0, 1, 2, etc</param>
		/// <param name="iReelstopIndex">Which reelstop in the possible reelstops for this reel.</param>
		public void SetReelstopIndexThisSpin(int iSetID, int iReelID, int iSubreelID, int iReelstopIndex) {
			if (bShouldRetainSpins) {
				if (bIsFirstRetainedIndex) {
					bIsFirstRetainedIndex = false;
					// The new entry has the same shape as the current stops, with every value set
					// to -1. Stops that are not written during this spin therefore read as
					// unrecorded.
					int[][][] iReelStopsToSave = CopyReelstopData(iMostRecentReelStops, true);
					pList_RetainedReelstops.PushBack(iReelStopsToSave);
				}
				int[][][] iStopsToUseInsteadOfMostRecents = pList_RetainedReelstops.Last();
				iStopsToUseInsteadOfMostRecents[iSetID][iReelID][iSubreelID] = iReelstopIndex;
			}
			else {
				try {
					// A wrong set, reel or subreel index, or a dimension that was never set up, is
					// caught and logged here instead of being thrown.
					iMostRecentReelStops[iSetID][iReelID][iSubreelID] = iReelstopIndex;
				}
				catch {
					Debug.LogError("Error recording reelstop at set: " + iSetID + ", reel: " + iReelID + ", subreel: " + iSubreelID + " index: " + iReelstopIndex);
				}
			}
		}
		
		/// <summary>
		/// Prints out the full reel stops data structure.
		/// </summary>
		/// <returns>string</returns>
		public override string ToString() {
			StringBuilder toLog = new StringBuilder(base.ToString() + "\n");
			toLog.Append(ReelStopsToString(iMostRecentReelStops));
			for (int i = 0; i < pList_RetainedReelstops.Size(); i++) {
				int[][][] iRetainedReelstops = pList_RetainedReelstops.At(i);
				toLog.Append("\nR: ");
				toLog.Append(ReelStopsToString(iRetainedReelstops));
			}
			toLog.Append("\nClean: " + bIsCleanSpin.ToString());

			return toLog.ToString();
		}
		
		/// <summary>
		/// Copies the data from this version of this object into a clone we've made of it.
		/// </summary>
		protected virtual void CopyDataIntoClone(HydraSlotAnalytics clone) {
			CopyReelstopsIntoClone(clone, this);
			clone.bIsCleanSpin = bIsCleanSpin;
		}
		
		/// <summary>
		/// Copies the reelstop data from the original objects' reelstop data.
		/// </summary>
		/// <param name="clone">Copy instance of the original this will be a copy of.</param>
		/// <param name="original">This is the specific instance of a stat we are copying this data on.</param>
		protected void CopyReelstopsIntoClone(HydraSlotAnalytics clone, HydraSlotAnalytics original) {
			// The clone's reel and subreel arrays are sized to match the original, so shapes may
			// differ from one set to another.
			for (int setCount = 0; setCount < clone.iMostRecentReelStops.Length; setCount++) {
				clone.InitReelCountAtSetID(setCount, original.iMostRecentReelStops[setCount].Length);
				for (int reelCount = 0; reelCount < clone.iMostRecentReelStops[setCount].Length; reelCount++) {
					clone.InitSubreelCountForReelAtSetID(setCount, reelCount, original.iMostRecentReelStops[setCount][reelCount].Length);
					for (int subreelCount = 0; subreelCount < clone.iMostRecentReelStops[setCount][reelCount].Length; subreelCount++) {
						clone.iMostRecentReelStops[setCount][reelCount][subreelCount] = original.iMostRecentReelStops[setCount][reelCount][subreelCount];
					}
				}
			}
			for (int retainedStopsIter = 0; retainedStopsIter < original.pList_RetainedReelstops.Size(); retainedStopsIter++) {
				// The same retained array objects are added to the clone, so the clone and the
				// original share them.
				clone.pList_RetainedReelstops.Add(original.pList_RetainedReelstops.At(retainedStopsIter));
			}
		}
		
		private void ResetReelStops() {
			for (int setCount = 0; setCount < iMostRecentReelStops.Length; setCount++) {
				for (int reelCount = 0; reelCount < iMostRecentReelStops[setCount].Length; reelCount++) {
					for (int subreelCount = 0; subreelCount < iMostRecentReelStops[setCount][reelCount].Length; subreelCount++) {
						// Every recorded stop is set to -1. This throws if any set or reel array
						// was never set up.
						iMostRecentReelStops[setCount][reelCount][subreelCount] = INVALID_DATA;
					}
				}
			}
		}
		
		public string ReelStopsToString(int[][][] iStopsToString) {
			int setCount				= 0;
			int reelCount				= 0;
			int subreelCount			= 0;
			StringBuilder reelStopsLog	= new StringBuilder();
			
			setCount = iStopsToString.Length;
			for (int s = 0; s < setCount; s++) {
				reelCount = iStopsToString[s].Length;
				for (int r = 0; r < reelCount; r++) {
					subreelCount = iStopsToString[s][r].Length;
					for (int sr = 0; sr < subreelCount; sr++) {
						int iReelstopIndex = iStopsToString[s][r][sr];
						reelStopsLog.Append(iReelstopIndex + " | ");
					}
				}
			}
			
			return reelStopsLog.ToString();
		}
		
		private int[][][] CopyReelstopData(int[][][] iReelStopsToCopy, bool bMakeCopyInvalid) {
			int[][][] iCopy = new int[iReelStopsToCopy.Length][][];
			for (int s = 0; s < iReelStopsToCopy.Length; s++) {
				iCopy[s] = new int[iReelStopsToCopy[s].Length][];
				for (int r = 0; r < iReelStopsToCopy[s].Length; r++) {
					iCopy[s][r] = new int[iReelStopsToCopy[s][r].Length];
					for (int sr = 0; sr < iReelStopsToCopy[s][r].Length; sr++) {
						// With bMakeCopyInvalid set, only the shape is copied and every value
						// becomes -1.
						iCopy[s][r][sr] = bMakeCopyInvalid ? -1 : iReelStopsToCopy[s][r][sr];
					}
				}
			}
			return iCopy;
		}
		
		public void OnDestroy() {
			RemoveSlotEventListeners();
		}
		
		protected void OnPayout(SlotEvent se) {
			SlotEventPayout sep = se as SlotEventPayout;
			
			// Only wins outside free spins count toward the spin's win total.
			if (!sep.bDoingFreeSpins) {
				totalCreditsWonForSpin += sep.creditsPaid;
				_dSpinData.Add("OnPayout", "Credits Paid: " + sep.creditsPaid);
			}
		}
		
		protected void OnReadyForNewSpin(SlotEvent se) {
			SubmitSpinData();
		}
		
		protected void OnSpinStarted(SlotEvent se) {
			SlotEventSpinStarted sess = se as SlotEventSpinStarted;
			
			// Free spins carry no bet, so they add nothing to the bet total.
			if (!sess.bFreeSpin) {
				totalCreditsBetForSpin -= sess.totalBetAmount;
				_dSpinData.Add("OnSpinStarted", "Credits Bet: " + sess.totalBetAmount);
			}
		}
		
		protected void OnBonusEnded(SlotEvent se) {
			SlotEventBonusEnded seb = se as SlotEventBonusEnded;
			
			if (0 <= seb.bonusID && seb.bonusID < 500) {
				if (!seb.bDoingFreeSpins) {
					bonusValue[seb.bonusID] += seb.creditsPaid;
					totalBonusCount[seb.bonusID]++;
					
					// A negative payout is still added to bonusValue and counted, but it is not
					// written to the spin data.
					if (seb.creditsPaid >= 0) {
						_dSpinData.Add("OnBonusEnded", "ID: " + seb.bonusID + ", Credits Paid: " + seb.creditsPaid);
					}
				}
			}
			else {
				Debug.Log("Warning!  Bonus ID was too high, achievements based on this ID will not be counted!");
			}
		}
		
		protected void OnFreeSpinsEnded(SlotEvent se) {
			SlotEventFreeSpinsEnded sefse = se as SlotEventFreeSpinsEnded;
			
			if (0 <= sefse.bonusID && sefse.bonusID < 500) {
				nFSValue[sefse.bonusID] += sefse.creditsPaid;
				totalFSCount[sefse.bonusID]++;
				
				_dSpinData.Add("OnFreeSpinsEnded", "ID: " + sefse.bonusID + ", Credits Paid: " + sefse.creditsPaid);
			}
			else {
				Debug.Log("Warning!  Bonus ID was too high, achievements based on this ID will not be counted!");
			}
		}
		
		protected void ResetVarsForNextSpin() {
			totalCreditsBetForSpin = 0;
			totalCreditsWonForSpin = 0;
		}
		
		protected void SubmitSpinData() {
			totalLifetimeSpins++;
			// Subtracting the negative per-spin bet adds it to the lifetime total. For example, a
			// bet of 50 stored as -50 raises the lifetime bet by 50.
			totalLifetimeCreditsBet -= totalCreditsBetForSpin;
			totalLifetimeCreditsWon += totalCreditsWonForSpin;
			
			// The report is rebuilt only every 1000 spins, so statsLine stays unchanged between
			// those points.
			if (totalLifetimeSpins % 1000 == 0) {
				statsLine = CreateStatText(totalLifetimeSpins, totalLifetimeCreditsBet, totalLifetimeCreditsWon, bonusValue, totalBonusCount);
			}
			
			// This must run after the lifetime totals are updated, or the spin's amounts would be
			// lost.
			ResetVarsForNextSpin();
		}
		
		private string CreateStatText(int totalLifetimeSpins, long totalLifetimeCreditsBet, long totalLifetimeCreditsWon, float[] bonusValue, int[] totalBonusCount) {
			int i = 0;
			float payback;
			string reportStat;
			string statsLine = string.Empty;
			string fsStatsLine = string.Empty;
			string bonusStatsLine = string.Empty;
			
			// Payback is the share of credits bet that came back as wins. For example, 9,500 won
			// out of 10,000 bet gives 95.
			payback = (float)totalLifetimeCreditsWon / (float)totalLifetimeCreditsBet * 100f;
			
			reportStat = "{" + "Spins: " + totalLifetimeSpins + " " +
				"Payback %: " + payback.ToString() + " " +
				"" + totalLifetimeCreditsWon + "/" + totalLifetimeCreditsBet +
				"}";
			
			//totals
			for (i = 0; i < totalFSCount.Length; i++) {
				if (nFSValue[i] > 0) {
					// Each free-spin ID is shown as a percent of the lifetime bet. IDs that paid
					// nothing are left out.
					float fsCount = (float)nFSValue[i] / (float)totalLifetimeCreditsBet * 100f;
					fsStatsLine = fsStatsLine + "{" + "FreeSpin Rounds(" + i + "): " + totalFSCount[i] + "  Bonus Win Amount: " + nFSValue[i] + " Bonus Value: " + fsCount.ToString() + "%" + "}";
				}
			}
			
			for (i = 0; i < totalBonusCount.Length; i++) {
				if (bonusValue[i] > 0) {
					float bCount = (float)bonusValue[i] / (float)totalLifetimeCreditsBet * 100f;
					bonusStatsLine = bonusStatsLine + "{" + "Bonus Rounds(" + i + "): " + totalBonusCount[i] + "  Bonus Win Amount: " + bonusValue[i] + " Bonus Value: " + bCount.ToString() + "%" + "}";
					bonusStatsLine = bonusStatsLine + "\n";
				}
			}
			
			// statsLine here is the local empty string, so the report ends with an empty line.
			return reportStat + "\n" + fsStatsLine + "\n" + bonusStatsLine + "\n" + statsLine;
		}
		
		/// <summary>
		/// Gets the latest 'reportstat' data.
		/// </summary>
		public string GetStatsString() {
			return statsLine;
		}
	}
}
