/*
 * Drives HydraPhantomMathModel through a minimal lines game read from the slotcore_lines_5x3
 * bundle files. The steps run in order: load the math text, initialise, add the paylines, force
 * the reel stops, start a spin and read the frame sequence. Frame 0 holds the spin result with its
 * stops and pay window, and frame 1 holds the pays. Ending the spin drops the forced stops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using Xunit;

public class HydraPhantomMathModelTests
{
	// A game's model names its reel set and lets the model evaluate the pays, as the Hydra games do.
	private class LinesModel : HydraPhantomMathModel
	{
		/// <summary>
		/// The flag makes the model evaluate the pays itself, and "Main" is the one
		/// reel-probability key it uses.
		/// </summary>
		public LinesModel()
		{
			bEvaluatePayoutsInMathModel = true;
			sReelProbKeys.Add("Main");
		}
	}

	/// <summary>
	/// Walks up from the test binary's folder to the first folder that holds Assets/Bundles, then
	/// reads the named file from that bundle. If no such folder is found, dir ends null and the
	/// read throws.
	/// </summary>
	private static string BundleText(string bundle, string name)
	{
		DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
		while(dir != null && !Directory.Exists(Path.Combine(dir.FullName, "Assets", "Bundles")))
			dir = dir.Parent;
		return File.ReadAllText(Path.Combine(dir.FullName, "Assets", "Bundles", bundle, name));
	}

	[Fact]
	public void ForcedStopsPayTheMiddleLineAndTheScatters()
	{
		LinesModel model = new LinesModel();
		model.SetMathLoader(new MathLoader(BundleText("slotcore_lines_5x3", "Math.txt")));
		model.InitMathVars();
		model.AddPaylineConfig(new PaylineConfigData(BundleText("slotcore_lines_5x3", "Paylines.txt")));

		// Forces one stop per reel on reel set 0.
		model.SetCheatedReels(0, new int[][] { new[] { 2 }, new[] { 0 }, new[] { 3 }, new[] { 0 }, new[] { 0 } });
		model.HandleSpinStarted(new SlotEventSpinStarted(5, 5, 1, 10, 5, 50, false));
		List<Frame> frames = model.GetNextFrameSequence().lfFrameSequence;

		SpinResult spin = (SpinResult)frames[0].fFrame[0];
		Assert.Equal(new[] { 2, 0, 3, 0, 0 }, spin.iReelStops);
		// At stop 2, reel 0's window shows the symbols 3, 1 and 4.
		Assert.Equal(new[] { 3, 1, 4 }, spin.pwPayWindow.iWindow[0]);

		ReelSetPayResult pays = (ReelSetPayResult)frames[1].fFrame[0];
		HydraPhantomPay line = Assert.Single(pays.GetLinePay());
		Assert.Equal(0, line.payline);
		// One line win pays 100 on payline 0 across all five reels.
		Assert.Equal(100, line.pay);
		Assert.Equal(5, line.lsppPayPositions.Count);
		HydraPhantomPay scatter = Assert.Single(pays.GetScatterPay());
		Assert.Equal(10, scatter.pay);
		// The scatter pays 10, and its payline of -1 shows it is not a line pay.
		Assert.Equal(-1, scatter.payline);

		// The forced stops last one spin; the next draws from the strips.
		model.HandleSpinEnded(new SlotEventSpinEnded());
		model.HandleSpinStarted(new SlotEventSpinStarted(5, 5, 1, 10, 5, 50, false));
		SpinResult next = (SpinResult)model.GetNextFrameSequence().lfFrameSequence[0].fFrame[0];
		// The next spin's stops, drawn from the strips, fall within 0 to 9.
		Assert.All(next.iReelStops, stop => Assert.InRange(stop, 0, 9));
	}
}
