/*
 * Declares the audio clips a slot game takes from one asset bundle and exposes each clip as a
 * public PhantomSample field for other code to play. InitAssetConfigs builds a single AssetConfig
 * for TitanicSounds.unity3d, adds one AssetType.Audio entry per clip, and appends that config to
 * the inherited assetConfigs list. InitializeAssets then fills the fields by passing the same
 * SND_-prefixed keys to GetPhantomSample, and collects numbered clips into arrays indexed from
 * zero. The two methods share only these key strings, so a key added, removed or renamed in one
 * method has to be changed in the other too. Both methods call their base versions before doing
 * their own work.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// Holds the sound handles for this game. Every field is public and mutable and starts at its
	/// default null, so a field only has a value once InitializeAssets has assigned it.
	/// </summary>
	public class TitanicSoundAssetMap : AssetMap
	{
		/// <summary>
		/// For a single-clip field, the key is usually SND_ followed by the part of the name after
		/// pSample_. For example, pSample_coinin is read from SND_coinin and pSample_Ship_of_Dreams
		/// from SND_Ship_of_Dreams.
		/// </summary>
		public	 PhantomSample		 pSample_button_boit ;
		public	 PhantomSample		 pSample_Button_Click ;
		public	 PhantomSample		 pSample_coinin ;
		public	 PhantomSample		 pSample_credit ;
		public	 PhantomSample		 pSample_ServiceButton_Click ;
		public	 PhantomSample		 pSample_Set3_BetSnaps ;
		public	 PhantomSample		 pSample_Ship_of_Dreams ;
		public	 PhantomSample		 pSample_TI_BG_5aK ;
		/// <summary>
		/// Three-slot array filled in InitializeAssets from keys of the SND_TI_BG_Ant family. See
		/// the assignments there for which key sits at each index; valid indices are 0 to 2.
		/// </summary>
		public	 PhantomSample[]	 pSamples_BaseBonusHits ;
		/// <summary>
		/// Nine-slot array in which index k holds SND_TI_BG_CR(k+1). For example, index 0 holds
		/// CR1, index 4 holds CR5 and index 8 holds CR9, so callers must index it within 0 to 8.
		/// </summary>
		public	 PhantomSample[]	 pSamples_BangUps ;
		/// <summary>
		/// Filled from SND_TI_GenericTransFX together with the other single-clip fields near the
		/// top of InitializeAssets.
		/// </summary>
		public	 PhantomSample		 pSample_TI_GenericTransFX ;
		/// <summary>
		/// Nine-slot array whose slots all receive the sample looked up for
		/// SND_TI_BG_CreditSnapOut. Any index from 0 to 8 therefore gives that one clip, and an
		/// index of 9 or more is out of range.
		/// </summary>
		public	 PhantomSample[]	 pSamples_Stingers ;
		public	 PhantomSample		 pSample_TI_BG_NorvaTix_AmbienceLoop ;
		public	 PhantomSample		 pSample_TI_BG_NorvaTix_MusicLoop ; // TI_BG_NorvaTix_MusicLoopNotUsed
		/// <summary>
		/// Two-slot array: index 0 holds SND_TI_BG_NorvaTix_MusicLoop_01 and index 1 holds
		/// SND_TI_BG_NorvaTix_MusicLoop_02.
		/// </summary>
		public	 PhantomSample[]	 pSamples_StoryboardMusic ;
		public	 PhantomSample		 pSample_TI_BG_TicketFlap ;
		public	 PhantomSample		 pSample_TI_BigWin_CreditRack_Loop ;
		public	 PhantomSample		 pSample_TI_BigWin_CreditRack_Stop ;
		public	 PhantomSample		 pSample_TI_BigWin_Intro ;
		public	 PhantomSample		 pSample_TI_BigWin_Loop ;
		public	 PhantomSample		 pSample_TI_Draw_FGLoop ;
		public	 PhantomSample		 pSample_TI_Draw_JackpotWinnerFX_Highlight ;
		public	 PhantomSample		 pSample_TI_Draw_JackpotWinnerFX_Cropped ;
		public	 PhantomSample		 pSample_TI_Draw_JackpotWinnerFX_END ;
		public	 PhantomSample		 pSample_TI_Anticipation ;
		/// <summary>
		/// Four-slot array of the scratch clips, where index i holds SND_TI_Draw_ScratchSound(i+1).
		/// For example, index 0 is ScratchSound1 and index 3 is ScratchSound4.
		/// </summary>
		public	 PhantomSample[]	 pSamples_TI_Draw_ScratchSounds ;
		public	 PhantomSample		 pSample_TI_Draw_TransInFX ;
		public	 PhantomSample		 pSample_TI_Draw_VoiceOver ;
		public	 PhantomSample		 pSample_TI_FG_TransOut_SteamFX ;
		public	 PhantomSample		 pSample_TI_HOTO_Choose_OceanFX ;
		public	 PhantomSample		 pSample_TI_HOTO_CreditStop ;
		public	 PhantomSample		 pSample_TI_HOTO_CreditSync ;
		public	 PhantomSample		 pSample_TI_HOTO_FGLoop ;
		public	 PhantomSample		 pSample_TI_HOTO_HeartAnt ;
		public	 PhantomSample		 pSample_TI_HOTO_HeartExpand ;
		public	 PhantomSample		 pSample_TI_HOTO_IntroAndWaitLoop ;
		public	 PhantomSample		 pSample_TI_HOTO_IntroVoiceOver ;
		public	 PhantomSample		 pSample_TI_HOTO_PlayerTouch ;
		public	 PhantomSample		 pSample_TI_HOTO_TransOut ;
		public	 PhantomSample		 pSample_TI_HOTO_TransToWait_FX ;
		public	 PhantomSample		 pSample_TI_MIC_ClockSymbol ;
		public	 PhantomSample		 pSample_TI_MIC_CreditStop ;
		public	 PhantomSample		 pSample_TI_MIC_CreditSync ;
		public	 PhantomSample		 pSample_TI_MIC_CreditWin ;
		public	 PhantomSample		 pSample_TI_MIC_FGLoop ;
		public	 PhantomSample		 pSample_TI_MIC_LockingWild ;
		public	 PhantomSample		 pSample_TI_MIC_Music_VO_TransIn ;
		public	 PhantomSample		 pSample_TI_MIC_Plus1FG ;
		public	 PhantomSample		 pSample_TI_MIC_Touch ;
		public	 PhantomSample		 pSample_TI_MIC_TransOut ;
		public	 PhantomSample		 pSample_TI_MIC_TransToWait_SteamFX ;
		public	 PhantomSample		 pSample_TI_MIC_WaitLoop ;
		public	 PhantomSample		 pSample_TI_MJ_Loop ;
		public	 PhantomSample		 pSample_TI_MJ_Pick ;
		public	 PhantomSample		 pSample_TI_MJ_TransIn ;
		public	 PhantomSample		 pSample_TI_MysteryDoubleWIld_Music ;
		public	 PhantomSample		 pSample_TI_MysteryWildReels_Hit ;
		public	 PhantomSample		 pSample_TI_MysteryWildReels_Music ;
		public	 PhantomSample		 pSample_TI_PickUp_CreditRack_3sec ;
		public	 PhantomSample		 pSample_TI_PickUp_Loop ;
		public	 PhantomSample		 pSample_TI_PickUp_Multiplier ;
		public	 PhantomSample		 pSample_TI_PickUp_Pick ;
		public	 PhantomSample		 pSample_TI_PickUp_SlidingDoorOpen ;
		public	 PhantomSample		 pSample_TI_PickUp_SteamFX_TransToLoop ;
		public	 PhantomSample		 pSample_TI_PickUp_TransIn ;
		public	 PhantomSample		 pSample_TI_Pickup_TransOut ;
		public	 PhantomSample		 pSample_TI_PickUp_VO_ARealManMakes ;
		public	 PhantomSample		 pSample_TI_PickUp_VO_DoYouHaveTheSlightest ;
		public	 PhantomSample		 pSample_TI_PickUp_VO_OhNotToWorry ;
		public	 PhantomSample		 pSample_TI_PickUp_VO_OurChoices ;
		public	 PhantomSample		 pSample_TI_PickUp_VO_TheyAskedMeToo ;
		/// <summary>
		/// The four combination ticks are kept as separate fields rather than an array. Each reads
		/// its own zero-padded key, from _01 to _04, so they cannot be chosen by a computed index.
		/// </summary>
		public	 PhantomSample		 pSample_TI_Safe_CombinationTick_01 ;
		public	 PhantomSample		 pSample_TI_Safe_CombinationTick_02 ;
		public	 PhantomSample		 pSample_TI_Safe_CombinationTick_03 ;
		public	 PhantomSample		 pSample_TI_Safe_CombinationTick_04 ;
		public	 PhantomSample		 pSample_TI_Safe_CreditRack_3sec ;
		public	 PhantomSample		 pSample_TI_Safe_CreditStop ;
		public	 PhantomSample		 pSample_TI_Safe_CreditSync ;
		public	 PhantomSample		 pSample_TI_Safe_CreditSync_TotalBonusWin ;
		public	 PhantomSample		 pSample_TI_Safe_FGLoop ;
		public	 PhantomSample		 pSample_TI_Safe_Pick ;
		public	 PhantomSample		 pSample_TI_Safe_SafeDoorCloseFX ;
		public	 PhantomSample		 pSample_TI_Safe_SafePick ;
		public	 PhantomSample		 pSample_TI_Safe_Unlock ;
		public	 PhantomSample		 pSample_TI_TransToWheel ;
		public	 PhantomSample		 pSample_TI_Wheel_CreditWin ;
		public	 PhantomSample		 pSample_TI_Wheel_Hit ;
		public	 PhantomSample		 pSample_TI_Wheel_RiseUp ;
		public	 PhantomSample		 pSample_TI_Wheel_Tick ;
		public	 PhantomSample		 pSample_TI_Wheel_WaitLoop ;
		/// <summary>
		/// This field reads the key SND_ST_BG_ReelStop1-4, which contains a hyphen. The field uses
		/// an underscore instead because a hyphen cannot appear in a C# identifier, so the usual
		/// pSample_-to-SND_ naming does not hold letter for letter here.
		/// </summary>
		public	 PhantomSample		 pSample_ST_BG_ReelStop1_4 ;
		public	 PhantomSample		 pSample_ST_BG_ReelStop5 ;
		
		/// <summary>
		/// Passes the Atlas straight to the AssetMap base and does no setup of its own. The sample
		/// fields stay null until InitializeAssets assigns them.
		/// </summary>
		public TitanicSoundAssetMap(Atlas atlas) : base(atlas) {}
		
		/// <summary>
		/// Registers the sound bundle. Each AssetData gets the SND_ key that InitializeAssets later
		/// looks up as its first argument, and that key without the SND_ prefix as its second. All
		/// entries go into one config, which is then added to assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs the base registration first. Any configs the base adds to assetConfigs
			// therefore come before this bundle in the list.
			base.InitAssetConfigs();
			
			// One config covers every clip in this class, so each clip listed below must be
			// present in the TitanicSounds.unity3d bundle.
			var bundle = new AssetConfig("TitanicSounds.unity3d");
						
			// Each entry follows the same pattern: first argument "SND_" plus the name, second
			// argument the bare name, type AssetType.Audio. When adding a clip, keep both strings
			// in step and add a matching lookup in InitializeAssets.
			bundle.AddFileToLoad(new AssetData ("SND_button_boit", "button_boit", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_Button_Click", "Button_Click", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_coinin", "coinin", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_credit", "credit", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_ServiceButton_Click", "ServiceButton_Click", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_Set3_BetSnaps", "Set3_BetSnaps", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_Ship_of_Dreams", "Ship_of_Dreams", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_5aK", "TI_BG_5aK", AssetType.Audio));
			// The Ant1 to Ant3 entries are the family from which InitializeAssets fills the
			// pSamples_BaseBonusHits array.
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_Ant1", "TI_BG_Ant1", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_Ant2", "TI_BG_Ant2", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_Ant3", "TI_BG_Ant3", AssetType.Audio));
			// CR1 to CR9 are registered one by one but read back by position into
			// pSamples_BangUps. Adding a CR10 would also mean raising that array's size of 9 and
			// adding an index assignment.
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CR1", "TI_BG_CR1", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CR2", "TI_BG_CR2", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CR3", "TI_BG_CR3", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CR4", "TI_BG_CR4", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CR5", "TI_BG_CR5", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CR6", "TI_BG_CR6", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CR7", "TI_BG_CR7", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CR8", "TI_BG_CR8", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CR9", "TI_BG_CR9", AssetType.Audio));
			// This is the single clip behind all nine slots of pSamples_Stingers.
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_CreditSnapOut", "TI_BG_CreditSnapOut", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_NorvaTix_AmbienceLoop", "TI_BG_NorvaTix_AmbienceLoop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_NorvaTix_MusicLoop", "TI_BG_NorvaTix_MusicLoop", AssetType.Audio));
			// The _01 and _02 loops back the two slots of pSamples_StoryboardMusic.
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_NorvaTix_MusicLoop_01", "TI_BG_NorvaTix_MusicLoop_01", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_NorvaTix_MusicLoop_02", "TI_BG_NorvaTix_MusicLoop_02", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BG_TicketFlap", "TI_BG_TicketFlap", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BigWin_CreditRack_Loop", "TI_BigWin_CreditRack_Loop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BigWin_CreditRack_Stop", "TI_BigWin_CreditRack_Stop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BigWin_Intro", "TI_BigWin_Intro", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_BigWin_Loop", "TI_BigWin_Loop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Draw_FGLoop", "TI_Draw_FGLoop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Draw_JackpotWinnerFX_Highlight", "TI_Draw_JackpotWinnerFX_Highlight", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Draw_JackpotWinnerFX_Cropped", "TI_Draw_JackpotWinnerFX_Cropped", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Draw_JackpotWinnerFX_END", "TI_Draw_JackpotWinnerFX_END", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_GenericTransFX", "TI_GenericTransFX", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Anticipation", "TI_Anticipation", AssetType.Audio));

			// Builds keys at run time. i runs from 0 to 3 and i+1 is appended, so this registers
			// SND_TI_Draw_ScratchSound1 to SND_TI_Draw_ScratchSound4 with names
			// TI_Draw_ScratchSound1 to 4. The bound of 4 has to equal the length of
			// pSamples_TI_Draw_ScratchSounds in InitializeAssets, which builds the same keys the
			// same way.
			for (int i = 0; i < 4; ++i)
				bundle.AddFileToLoad(new AssetData ("SND_TI_Draw_ScratchSound"+(i+1).ToString(), "TI_Draw_ScratchSound"+(i+1).ToString(), AssetType.Audio));

			bundle.AddFileToLoad(new AssetData ("SND_TI_Draw_TransInFX", "TI_Draw_TransInFX", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Draw_VoiceOver", "TI_Draw_VoiceOver", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_FG_TransOut_SteamFX", "TI_FG_TransOut_SteamFX", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_Choose_OceanFX", "TI_HOTO_Choose_OceanFX", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_CreditStop", "TI_HOTO_CreditStop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_CreditSync", "TI_HOTO_CreditSync", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_FGLoop", "TI_HOTO_FGLoop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_HeartAnt", "TI_HOTO_HeartAnt", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_HeartExpand", "TI_HOTO_HeartExpand", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_IntroAndWaitLoop", "TI_HOTO_IntroAndWaitLoop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_IntroVoiceOver", "TI_HOTO_IntroVoiceOver", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_PlayerTouch", "TI_HOTO_PlayerTouch", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_TransOut", "TI_HOTO_TransOut", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_HOTO_TransToWait_FX", "TI_HOTO_TransToWait_FX", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_ClockSymbol", "TI_MIC_ClockSymbol", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_CreditStop", "TI_MIC_CreditStop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_CreditSync", "TI_MIC_CreditSync", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_CreditWin", "TI_MIC_CreditWin", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_FGLoop", "TI_MIC_FGLoop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_LockingWild", "TI_MIC_LockingWild", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_Music_VO_TransIn", "TI_MIC_Music_VO_TransIn", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_Plus1FG", "TI_MIC_Plus1FG", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_Touch", "TI_MIC_Touch", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_TransOut", "TI_MIC_TransOut", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_TransToWait_SteamFX", "TI_MIC_TransToWait_SteamFX", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MIC_WaitLoop", "TI_MIC_WaitLoop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MJ_Loop", "TI_MJ_Loop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MJ_Pick", "TI_MJ_Pick", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MJ_TransIn", "TI_MJ_TransIn", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MysteryDoubleWIld_Music", "TI_MysteryDoubleWIld_Music", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MysteryWildReels_Hit", "TI_MysteryWildReels_Hit", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_MysteryWildReels_Music", "TI_MysteryWildReels_Music", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_CreditRack_3sec", "TI_PickUp_CreditRack_3sec", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_Loop", "TI_PickUp_Loop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_Multiplier", "TI_PickUp_Multiplier", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_Pick", "TI_PickUp_Pick", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_SlidingDoorOpen", "TI_PickUp_SlidingDoorOpen", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_SteamFX_TransToLoop", "TI_PickUp_SteamFX_TransToLoop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_TransIn", "TI_PickUp_TransIn", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Pickup_TransOut", "TI_Pickup_TransOut", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_VO_ARealManMakes", "TI_PickUp_VO_ARealManMakes", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_VO_DoYouHaveTheSlightest", "TI_PickUp_VO_DoYouHaveTheSlightest", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_VO_OhNotToWorry", "TI_PickUp_VO_OhNotToWorry", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_VO_OurChoices", "TI_PickUp_VO_OurChoices", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_PickUp_VO_TheyAskedMeToo", "TI_PickUp_VO_TheyAskedMeToo", AssetType.Audio));
			// The ticks use zero-padded suffixes, unlike the scratch sounds, which use bare
			// numbers. A loop producing these keys would need formatting such as i.ToString("00")
			// to match.
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_CombinationTick_01", "TI_Safe_CombinationTick_01", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_CombinationTick_02", "TI_Safe_CombinationTick_02", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_CombinationTick_03", "TI_Safe_CombinationTick_03", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_CombinationTick_04", "TI_Safe_CombinationTick_04", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_CreditRack_3sec", "TI_Safe_CreditRack_3sec", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_CreditStop", "TI_Safe_CreditStop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_CreditSync", "TI_Safe_CreditSync", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_CreditSync_TotalBonusWin", "TI_Safe_CreditSync_TotalBonusWin", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_FGLoop", "TI_Safe_FGLoop", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_Pick", "TI_Safe_Pick", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_SafeDoorCloseFX", "TI_Safe_SafeDoorCloseFX", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_SafePick", "TI_Safe_SafePick", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Safe_Unlock", "TI_Safe_Unlock", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_TransToWheel", "TI_TransToWheel", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Wheel_CreditWin", "TI_Wheel_CreditWin", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Wheel_Hit", "TI_Wheel_Hit", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Wheel_RiseUp", "TI_Wheel_RiseUp", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Wheel_Tick", "TI_Wheel_Tick", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_TI_Wheel_WaitLoop", "TI_Wheel_WaitLoop", AssetType.Audio));
			// The hyphen is part of both the key and the bundle name. InitializeAssets looks it up
			// with the same hyphenated string, even though the field it fills uses an underscore.
			bundle.AddFileToLoad(new AssetData ("SND_ST_BG_ReelStop1-4", "ST_BG_ReelStop1-4", AssetType.Audio));
			bundle.AddFileToLoad(new AssetData ("SND_ST_BG_ReelStop5", "ST_BG_ReelStop5", AssetType.Audio));
			
			// The config is appended only once, as the last step, after every file has been added
			// to it.
			assetConfigs.Add(bundle);
		}

		/// <summary>
		/// Resolves each registered key into a PhantomSample with GetPhantomSample and stores the
		/// result in the matching field or array slot. Every call passes true as its second
		/// argument. Arrays are newly allocated on each run with fixed sizes and filled by explicit
		/// index.
		/// </summary>
		protected override void InitializeAssets() 
		{
			// Runs the base initialization before any lookups made here.
			base.InitializeAssets();

			// These single-clip lookups map one-to-one onto fields. The strings must match,
			// character for character, the first arguments registered in InitAssetConfigs.
			pSample_button_boit = GetPhantomSample("SND_button_boit", true);
			pSample_Button_Click = GetPhantomSample("SND_Button_Click", true);
			pSample_coinin = GetPhantomSample("SND_coinin", true);
			pSample_credit = GetPhantomSample("SND_credit", true);
			pSample_ServiceButton_Click = GetPhantomSample("SND_ServiceButton_Click", true);
			pSample_Set3_BetSnaps = GetPhantomSample("SND_Set3_BetSnaps", true);
			pSample_Ship_of_Dreams = GetPhantomSample("SND_Ship_of_Dreams", true);
			pSample_TI_BG_5aK = GetPhantomSample("SND_TI_BG_5aK", true);
			pSample_TI_GenericTransFX = GetPhantomSample("SND_TI_GenericTransFX", true);

			// Allocated with three slots, indices 0 to 2, each filled from a key in the
			// SND_TI_BG_Ant family.
			pSamples_BaseBonusHits = new PhantomSample[3];
			pSamples_BaseBonusHits[0] = GetPhantomSample("SND_TI_BG_Ant1", true);
			pSamples_BaseBonusHits[1] = GetPhantomSample("SND_TI_BG_Ant1", true);
			pSamples_BaseBonusHits[2] = GetPhantomSample("SND_TI_BG_Ant3", true);
			
			// Index k receives SND_TI_BG_CR(k+1). For example, k = 0 gets CR1 and k = 8 gets CR9,
			// which matches the nine registrations.
			pSamples_BangUps = new PhantomSample[9];
			pSamples_BangUps[0] = GetPhantomSample("SND_TI_BG_CR1", true);
			pSamples_BangUps[1] = GetPhantomSample("SND_TI_BG_CR2", true);
			pSamples_BangUps[2] = GetPhantomSample("SND_TI_BG_CR3", true);
			pSamples_BangUps[3] = GetPhantomSample("SND_TI_BG_CR4", true);
			pSamples_BangUps[4] = GetPhantomSample("SND_TI_BG_CR5", true);
			pSamples_BangUps[5] = GetPhantomSample("SND_TI_BG_CR6", true);
			pSamples_BangUps[6] = GetPhantomSample("SND_TI_BG_CR7", true);
			pSamples_BangUps[7] = GetPhantomSample("SND_TI_BG_CR8", true);
			pSamples_BangUps[8] = GetPhantomSample("SND_TI_BG_CR9", true);

			pSamples_Stingers = new PhantomSample[9];
			// This lookup must come before the chained assignment below, which reads index 0 to
			// fill the other eight slots.
			pSamples_Stingers[0] = GetPhantomSample("SND_TI_BG_CreditSnapOut", true);
			// The chained assignment runs right to left. Slot 8 takes the value at index 0, and
			// each slot to its left takes the value of the slot to its right, so slots 1 to 8 all
			// end up with the value stored at index 0.
			pSamples_Stingers[1] = pSamples_Stingers[2] = pSamples_Stingers[3] = pSamples_Stingers[4] = pSamples_Stingers[5] = pSamples_Stingers[6] = pSamples_Stingers[7] = pSamples_Stingers[8] = pSamples_Stingers[0];
			
			pSample_TI_BG_NorvaTix_AmbienceLoop = GetPhantomSample("SND_TI_BG_NorvaTix_AmbienceLoop", true);
			
			// Index 0 gets MusicLoop_01 and index 1 gets MusicLoop_02. The array has exactly two
			// slots, so a third loop would need a larger size here.
			pSamples_StoryboardMusic = new PhantomSample[2];
			pSamples_StoryboardMusic[0] = GetPhantomSample("SND_TI_BG_NorvaTix_MusicLoop_01", true);
			pSamples_StoryboardMusic[1] = GetPhantomSample("SND_TI_BG_NorvaTix_MusicLoop_02", true);
			
			pSample_TI_BG_TicketFlap = GetPhantomSample("SND_TI_BG_TicketFlap", true);
			pSample_TI_BigWin_CreditRack_Loop = GetPhantomSample("SND_TI_BigWin_CreditRack_Loop", true);
			pSample_TI_BigWin_CreditRack_Stop = GetPhantomSample("SND_TI_BigWin_CreditRack_Stop", true);
			pSample_TI_BigWin_Intro = GetPhantomSample("SND_TI_BigWin_Intro", true);
			pSample_TI_BigWin_Loop = GetPhantomSample("SND_TI_BigWin_Loop", true);
			pSample_TI_Draw_FGLoop = GetPhantomSample("SND_TI_Draw_FGLoop", true);
			pSample_TI_Draw_JackpotWinnerFX_Highlight = GetPhantomSample("SND_TI_Draw_JackpotWinnerFX_Highlight", true);
			pSample_TI_Draw_JackpotWinnerFX_Cropped = GetPhantomSample("SND_TI_Draw_JackpotWinnerFX_Cropped", true);
			pSample_TI_Draw_JackpotWinnerFX_END = GetPhantomSample("SND_TI_Draw_JackpotWinnerFX_END", true);
			pSample_TI_Anticipation = GetPhantomSample("SND_TI_Anticipation", true);

			// The array length of 4 drives the loop below and must match the count registered by
			// the loop in InitAssetConfigs.
			pSamples_TI_Draw_ScratchSounds = new PhantomSample[4];
			for (int i = 0; i < pSamples_TI_Draw_ScratchSounds.Length; ++i)
			{
				// The key for index i uses i+1. For example, i = 0 gives SND_TI_Draw_ScratchSound1
				// and i = 3 gives SND_TI_Draw_ScratchSound4, mirroring the keys built during
				// registration.
				pSamples_TI_Draw_ScratchSounds[i] = GetPhantomSample("SND_TI_Draw_ScratchSound"+(i+1).ToString(), true);
			}
			pSample_TI_Draw_TransInFX = GetPhantomSample("SND_TI_Draw_TransInFX", true);
			pSample_TI_Draw_VoiceOver = GetPhantomSample("SND_TI_Draw_VoiceOver", true);
			pSample_TI_FG_TransOut_SteamFX = GetPhantomSample("SND_TI_FG_TransOut_SteamFX", true);
			pSample_TI_HOTO_Choose_OceanFX = GetPhantomSample("SND_TI_HOTO_Choose_OceanFX", true);
			pSample_TI_HOTO_CreditStop = GetPhantomSample("SND_TI_HOTO_CreditStop", true);
			pSample_TI_HOTO_CreditSync = GetPhantomSample("SND_TI_HOTO_CreditSync", true);
			pSample_TI_HOTO_FGLoop = GetPhantomSample("SND_TI_HOTO_FGLoop", true);
			pSample_TI_HOTO_HeartAnt = GetPhantomSample("SND_TI_HOTO_HeartAnt", true);
			pSample_TI_HOTO_HeartExpand = GetPhantomSample("SND_TI_HOTO_HeartExpand", true);
			pSample_TI_HOTO_IntroAndWaitLoop = GetPhantomSample("SND_TI_HOTO_IntroAndWaitLoop", true);
			pSample_TI_HOTO_IntroVoiceOver = GetPhantomSample("SND_TI_HOTO_IntroVoiceOver", true);
			pSample_TI_HOTO_PlayerTouch = GetPhantomSample("SND_TI_HOTO_PlayerTouch", true);
			pSample_TI_HOTO_TransOut = GetPhantomSample("SND_TI_HOTO_TransOut", true);
			pSample_TI_HOTO_TransToWait_FX = GetPhantomSample("SND_TI_HOTO_TransToWait_FX", true);
			pSample_TI_MIC_ClockSymbol = GetPhantomSample("SND_TI_MIC_ClockSymbol", true);
			pSample_TI_MIC_CreditStop = GetPhantomSample("SND_TI_MIC_CreditStop", true);
			pSample_TI_MIC_CreditSync = GetPhantomSample("SND_TI_MIC_CreditSync", true);
			pSample_TI_MIC_CreditWin = GetPhantomSample("SND_TI_MIC_CreditWin", true);
			pSample_TI_MIC_FGLoop = GetPhantomSample("SND_TI_MIC_FGLoop", true);
			pSample_TI_MIC_LockingWild = GetPhantomSample("SND_TI_MIC_LockingWild", true);
			pSample_TI_MIC_Music_VO_TransIn = GetPhantomSample("SND_TI_MIC_Music_VO_TransIn", true);
			pSample_TI_MIC_Plus1FG = GetPhantomSample("SND_TI_MIC_Plus1FG", true);
			pSample_TI_MIC_Touch = GetPhantomSample("SND_TI_MIC_Touch", true);
			pSample_TI_MIC_TransOut = GetPhantomSample("SND_TI_MIC_TransOut", true);
			pSample_TI_MIC_TransToWait_SteamFX = GetPhantomSample("SND_TI_MIC_TransToWait_SteamFX", true);
			pSample_TI_MIC_WaitLoop = GetPhantomSample("SND_TI_MIC_WaitLoop", true);
			pSample_TI_MJ_Loop = GetPhantomSample("SND_TI_MJ_Loop", true);
			pSample_TI_MJ_Pick = GetPhantomSample("SND_TI_MJ_Pick", true);
			pSample_TI_MJ_TransIn = GetPhantomSample("SND_TI_MJ_TransIn", true);
			pSample_TI_MysteryDoubleWIld_Music = GetPhantomSample("SND_TI_MysteryDoubleWIld_Music", true);
			pSample_TI_MysteryWildReels_Hit = GetPhantomSample("SND_TI_MysteryWildReels_Hit", true);
			pSample_TI_MysteryWildReels_Music = GetPhantomSample("SND_TI_MysteryWildReels_Music", true);
			pSample_TI_PickUp_CreditRack_3sec = GetPhantomSample("SND_TI_PickUp_CreditRack_3sec", true);
			pSample_TI_PickUp_Loop = GetPhantomSample("SND_TI_PickUp_Loop", true);
			pSample_TI_PickUp_Multiplier = GetPhantomSample("SND_TI_PickUp_Multiplier", true);
			pSample_TI_PickUp_Pick = GetPhantomSample("SND_TI_PickUp_Pick", true);
			pSample_TI_PickUp_SlidingDoorOpen = GetPhantomSample("SND_TI_PickUp_SlidingDoorOpen", true);
			pSample_TI_PickUp_SteamFX_TransToLoop = GetPhantomSample("SND_TI_PickUp_SteamFX_TransToLoop", true);
			pSample_TI_PickUp_TransIn = GetPhantomSample("SND_TI_PickUp_TransIn", true);
			pSample_TI_Pickup_TransOut = GetPhantomSample("SND_TI_Pickup_TransOut", true);
			pSample_TI_PickUp_VO_ARealManMakes = GetPhantomSample("SND_TI_PickUp_VO_ARealManMakes", true);
			pSample_TI_PickUp_VO_DoYouHaveTheSlightest = GetPhantomSample("SND_TI_PickUp_VO_DoYouHaveTheSlightest", true);
			pSample_TI_PickUp_VO_OhNotToWorry = GetPhantomSample("SND_TI_PickUp_VO_OhNotToWorry", true);
			pSample_TI_PickUp_VO_OurChoices = GetPhantomSample("SND_TI_PickUp_VO_OurChoices", true);
			pSample_TI_PickUp_VO_TheyAskedMeToo = GetPhantomSample("SND_TI_PickUp_VO_TheyAskedMeToo", true);
			// Each tick field reads its own zero-padded key, _01 to _04, registered one by one in
			// InitAssetConfigs.
			pSample_TI_Safe_CombinationTick_01 = GetPhantomSample("SND_TI_Safe_CombinationTick_01", true);
			pSample_TI_Safe_CombinationTick_02 = GetPhantomSample("SND_TI_Safe_CombinationTick_02", true);
			pSample_TI_Safe_CombinationTick_03 = GetPhantomSample("SND_TI_Safe_CombinationTick_03", true);
			pSample_TI_Safe_CombinationTick_04 = GetPhantomSample("SND_TI_Safe_CombinationTick_04", true);
			pSample_TI_Safe_CreditRack_3sec = GetPhantomSample("SND_TI_Safe_CreditRack_3sec", true);
			pSample_TI_Safe_CreditStop = GetPhantomSample("SND_TI_Safe_CreditStop", true);
			pSample_TI_Safe_CreditSync = GetPhantomSample("SND_TI_Safe_CreditSync", true);
			pSample_TI_Safe_CreditSync_TotalBonusWin = GetPhantomSample("SND_TI_Safe_CreditSync_TotalBonusWin", true);
			pSample_TI_Safe_FGLoop = GetPhantomSample("SND_TI_Safe_FGLoop", true);
			pSample_TI_Safe_Pick = GetPhantomSample("SND_TI_Safe_Pick", true);
			pSample_TI_Safe_SafeDoorCloseFX = GetPhantomSample("SND_TI_Safe_SafeDoorCloseFX", true);
			pSample_TI_Safe_SafePick = GetPhantomSample("SND_TI_Safe_SafePick", true);
			pSample_TI_Safe_Unlock = GetPhantomSample("SND_TI_Safe_Unlock", true);
			pSample_TI_TransToWheel = GetPhantomSample("SND_TI_TransToWheel", true);
			pSample_TI_Wheel_CreditWin = GetPhantomSample("SND_TI_Wheel_CreditWin", true);
			pSample_TI_Wheel_Hit = GetPhantomSample("SND_TI_Wheel_Hit", true);
			pSample_TI_Wheel_RiseUp = GetPhantomSample("SND_TI_Wheel_RiseUp", true);
			pSample_TI_Wheel_Tick = GetPhantomSample("SND_TI_Wheel_Tick", true);
			pSample_TI_Wheel_WaitLoop = GetPhantomSample("SND_TI_Wheel_WaitLoop", true);
			// The lookup uses the hyphenated key SND_ST_BG_ReelStop1-4 exactly as registered,
			// while the field it fills spells the name with an underscore.
			pSample_ST_BG_ReelStop1_4 = GetPhantomSample("SND_ST_BG_ReelStop1-4", true);
			pSample_ST_BG_ReelStop5 = GetPhantomSample("SND_ST_BG_ReelStop5", true);
		}
	}
}
