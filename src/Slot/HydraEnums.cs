namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Values are implicit ordinals. Inserting or reordering entries shifts every later value and
    /// changes any stored or compared number.
    /// </summary>
    public enum SlotTypes
    {
        PHANTOM_5X3,
        PHANTOM_5X4,
        TORVOVAN_5X3,
        TORVOVAN_5X4,
        UNITY_5X3,
        UNITY_5X4,

        TORVOVAN_CLASSIC_5X3,
        TORVOVAN_MECHANICAL_5X3,
        TORVOVAN_MECHANICAL_5X3_TYPE2, //mechanical games with differnet behavior
        TORVOVAN_CLASSIC_REI,
        TORVOVAN_CLASSIC_RII,
        TORVOVAN_CLASSIC_9S,
        TORVOVAN_CLASSIC_GW,
        TORVOVAN_CLASSIC_MAS,        //Multi Award Symbols

        TORVOVAN_MECHANICAL_3X3,
        PHANTOM_HEX,
        TORVOVAN_UNITY_5X3_CASCADE,

        TORVOVAN_5X4_HHSR,
        TORVOVAN_CLASSIC_ATG,        //ATG

        TORVOVAN_MONEYBURST_WIDE,
        TORVOVAN_MONEYBURST_NARROW,

        TORVOVAN_WIN_IT_AGAIN,
        ADVENTURE5_5X3,

        TORVOVAN_5X3_SJP,

        TORVOVAN_G_PLUS_DELUXE,
        TORVOVAN_G_PLUS_DELUXE_BS,


        TORVOVAN_G_PLUS_DELUXE_5OAKU,
        PHANTOM_PLUS_5X3,
        PHANTOM_PLUS_5X4,
        TORVOVAN_UNITY_5X3_CASCADE_CF, // Cascade with CharacterFeature (must differenciate for Highway Heat Mode)

        TORVOVAN_RRD,
        PHANTOM_PLUS_TOP_SHELF,
        TORVOVAN_5X4_WIDE_CASE, 		// Wide Case
        TORVOVAN_5X3_WIDE_CASE, 		// Wide Case

        TORVOVAN_5x3_HHP,
        TORVOVAN_COLOSSAL_REELS,
        TORVOVAN_5X4_HHSR_CANVAS,
        TORVOVAN_5X4_LF,					// Store like Ship Docked
        TORVOVAN_G_PLUS_DELUXE_5X4,
        TORVOVAN_5X3_SJP_RETAIL,

        TORVOVAN_5X3_WRAP_AROUND,

        TORVOVAN_COLOSSAL_KISS,      // Wide Games

        TORVOVAN_UNITY_5X3_CASCADE_v2,
        TORVOVAN_CLASSIC_GENERIC,
        TORVOVAN_5X4_WIDE_CASE_SS,
        TORVOVAN_5X3_WIDE_CASE_SPINSTREAK, //4 wheel wide case with SPINSTREAK advantage play


        //DO NOT ADD TO THIS LIST. ADD TO ABOVE THIS LAST ENTRY!!
        LAST
    }
    /// <summary>
    /// Combined outcome of VetoVote values gathered from listeners.
    /// </summary>
    public enum VetoResult
    {
        ALLOWED,            // No objection over request process
        DENIED,             // At least one listener denied requested process
        /// <summary>
        /// Separate from ALLOWED so callers can tell an empty listener set from an explicit
        /// approval.
        /// </summary>
        NO_LISTENERS        // No objection, but also no corresponding affirmitive vote
    }

    public enum VetoVote
    {
        ALLOW,              // Affirmative (agreeable) vote for requested process
        DENY,               // Dissenting (disagreeable or denying) vote for requested process
        ABSTAIN             // No vote or non-vote for requested process
    }

    /// <summary>
    /// Reel motion phases, also passed to ISlotRenderable and the collectables managers.
    /// </summary>
    public enum ReelStates
    {
        STOPPED,
        WAITING_TO_START_SPIN,		// Before spin begins, when client sets abort spin
        WINDING_UP,
        SPINNING,
        BOUNCING,
        SHIFTING,
        CASCADING,
        SHAKING
    };

    /// <summary>
    /// The reel sets of the games that play a base game set and a free spins set.
    /// </summary>
    public enum HydraReelSets
    {
        BASE_GAME = 0,
        FREE_SPIN = 1,
    };

    public enum ReelFadeStates
    {
        INVISIBLE,
        VISIBLE,
        FADE_IN,
        FADE_OUT,
    };

    /// <summary>
    /// Explicit values, so these survive reordering.
    /// </summary>
    public enum NorvaTixDirections
    {
        FORWARDS = 0,
        BACKWARDS = 1
    };

    /// <summary>
    /// Per-symbol display state; SymbolAnimStates below tracks animation playback only.
    /// </summary>
    public enum SymbolStates
    {
        NOT_SHOWN,
        IDLE,
        ANIMATING,
        HIGHLIGHTING,
        FADING_OUT,
        FADING_IN
    }

    public enum SymbolAnimStates
    {
        STOPPED,
        ANIMATING,
        INVISIBLE
    }

    /// <summary>
    /// Main game flow states; their order is the implicit ordinal value.
    /// </summary>
    public enum GameStates
    {
        INSERTING_MONEY,					//inserting money
        PLACING_BETS,						//placing bets
        SPINNING_REELS,						//spinning the reels
        SHOWING_PAYLINES_BEFORE_PAYOUTS,	//showing the lines
        SHOWING_PAYOUTS,					//showing the payouts
        SHOWING_FREE_SPINS_TRIGGERED,		//showing that free spins was triggered
        SHOWING_BONUS_TRIGGERED,			//showing that bonus was triggered
        TRANSITION_OUT_OF_FREE_SPINS,		//showing transition out of free spins
        TRANSITION_OUT_OF_BONUS,			//showing transition out of bonus
        DOING_BONUS,						//calculating results for bonus game
        SHOWING_HAND_PAY_CHECK,				//showing hand pays check
        SHOWING_FIVE_OF_A_KIND,				//showing five of a kind win before the payout
        SHOWING_HEAT_METER,						//showing heat meter and related effects				
        FINISH_SHOWING_FREE_SPINS_TRIGGERED	//finish showing that free spins was triggered (both non fs anims and wins for normal game ended then)			
    };

    public enum CameraMovementStates
    {
        IDLE,
        JOYSTICK_CONTROLLED,
        JOYSTICK_CONTROLLED_NOT_USING_SMOOTH_DAMP,
        FOLLOW_MOUSE,
        ZOOM_IN,
        FOR_HOMETOWNTOUR,
        FOR_PRODUCTVIEWER
    };

    public enum RenderStates
    {
        SHOWING_REELS,
        SHOWING_PAYCHARTS,
        SHOWING_BONUS
    };

    /** List of game settings denominations (coins size) available for slot games. */
    public enum SlotMachineDenominations
    {
        PENNY,///< Denomination of $0.01.
        TWO_CENTS,///< Denomination of $0.02.
        THREE_CENTS,///< Denomination of $0.03.
        NICKEL,///< Denomination of $0.05.
        DIME,///< Denomination of $0.10.
        TWENTY_CENTS,///< Denomination of $0.20.
        QUARTER,///< Denomination of $0.25.
        HALF_DOLLAR,///< Denomination of $0.50.
        DOLLAR,///< Denomination of $1.00.
        TWO_DOLLARS,///< Denomination of $2.00.
        FIVE_DOLLARS,///< Denomination of $5.00.
        TEN_DOLLARS,///< Denomination of $10.00.
        TWENTY_DOLLARS,///< Denomination of $20.00.
        TWENTY_FIVE_DOLLARS,///< Denomination of $25.00.
        FIFTY_DOLLARS,///< Denomination of $50.00.
        ONE_HUNDRED_DOLLARS,///< Denomination of $100.00.
        TWO_HUNDRED_DOLLARS,///< Denomination of $200.00.
        FIVE_HUNDRED_DOLLARS,///< Denomimation of $500.00.
        /// <summary>
        /// Count sentinel; keep it last.
        /// </summary>
        MAX_ENUM
    };

    /// <summary>
    /// Ordinals are implicit. New events should go before COUNT so COUNT stays equal to the number
    /// of real events.
    /// </summary>
    public enum SlotEventTypes
    {
        NONE,
        SHOW_INSERT_MONEY,		//show the user the insert money screen
        CHANGE_DENOM,			//change the denomination to the next value
        CHANGE_PAYBACK_ODDS,	//change the payback odds to the next precentage
        SPIN_STARTED,			//player started their spin
        SPIN_ENDED,				//reels stopped it's spin, and displayed what it's showing
        CASH_OUT,				//player tned to earn all of their money
        LEAVE_MACHINE,			//player is leaving
        INSERT_MONEY,			//player inserted more money
        WINNING_SPIN,			//the spin the player just had was a winning spin
        LOSING_SPIN,			//the spin the player just had was a losing spin
        FREE_SPINS_STARTED,		//a free spins mode was just triggered
        BONUS_STARTED,			//a bonus mode was just triggered
        FREE_SPINS_ENDED,		//a free spins mode just finished
        BONUS_ENDED,			//a bonus just finished
        CHANGE_PAYLINES_BET,	//change the bet on the amount of payline active
        CHANGE_COINS_BET,		//change the bet on the number of coins per payline
        READY_FOR_NEW_SPIN,		//previous spin has ended and new spin can be started 
        LINE_PAY,				//triggers the line pay screen
        SCATTER_PAY,			//triggers the scatter pay screen
        PAYOUT,					//other payout events (jackpot, NG, etc.)
        START_PAYOUTS,			//other payouts screen description for a line or scatter
        SHOW_PAYCHARTS,
        CLOSE_PAYCHARTS,
        FORCE_PLAYER_HUD_BANKROLL,
        WARNING_DECISION,		//warning the player if they want to continue, then it should fire a sub event
        ENABLE_INPUT,			//tell the slot it's okay for it to accept player input
        DISABLE_INPUT,			//turns off receiving player input
        SLOT_SPECIAL_EVENT,		//for slot specific events like hot hot heat
        HAND_PAY,				//fire event to hand pay the user
        SHOW_STATS,				//shows the user their updated stats
        SHOW_ACHIEVEMENTS,		//shows the user their achievements
        HIDE_ACHIEVEMENTS,		//hide the user their achievements

        DO_CASHOUT,         //explicitly trigger a cashout process

        FINISHED_LOADING,		//finished loading the game, can animate things onto the UI
        ADJUST_POWER_MULTIPLIER,//adjusts the power multiplier for the user using the machine

        LOAD_SPECIAL_DATA,		//Load data that is stored from the slot game
        SAVE_SPECIAL_DATA,		//Save data that is used by the slot game

        INSUFFICIENT_FUNDS_BET,	//fire the insufficient funds event with some comic relief for when you're trying to bet too much

        HANDLE_POWER_DATA,		//called when a user changes their power meter

        CHANGE_DENOM_BUTTON_STATE,	//fires the event to disable or enable the change denom button

        SET_CHEAT_FOR_NEXT_SPIN,	//Forces a certain sequence of events to play next spin, only available when cheats are enabled

        LEVEL_UP,				//indicates the user has leveled up, use on celebration events 

        TOGGLE_DEVELOPMENT_UI, 	// Shows the development UI for the slot

        REEL_LANDED,			//fired off as each reel lands

        /// <summary>
        /// A bonusIndex of -1 clears the line instead of showing it.
        /// </summary>
        SHOW_SINGLE_LINE,		//show an individual line from the winning lines - if bonusIndex is -1, clear that line
        SHOW_WINNING_LINE,
        CLEAR_WINNING_LINES,	//clear all lines that are being shown (even those started by SHOW_SINGLE_LINE)
        TOGGLE_SHOW_CASH_CREDITS,	//toggle between showing money as $ and credits

        TOGGLE_CHEATING,		//toggles the ability to use back door gestures

        TRANSITION_OUT_OF_FREE_SPINS,	// Used to trigger MegaFT entry

        FINISHED_PAYOUT,		//finished payouts
        SPECIAL_AWARD,			//special award feature
        SPECIAL_AWARD_ACKNOWLEDGED, //special award acknowledged

        /// <summary>
        /// The _INTERNAL requests have _EXTERNAL twins further down. Some external ones, like line
        /// and bet decrement, have no internal match.
        /// </summary>
        REQUEST_MAX_BET_INTERNAL,			// request that the machine sets the bet level to its maximum
        REQUEST_REPEAT_BET_INTERNAL,		// request that the machine sets the bet level the level that played on the previous spin
        REQUEST_LINE_INCREMENT_INTERNAL,		// request that the machine increases the bet level by one line
        REQUEST_BET_INCREMENT_INTERNAL,
        REQUEST_PAYGLASS_INTERNAL,	// request that the machine open the paytable

        REQUEST_MAX_BET_EXTERNAL,			// request that the machine sets the bet level to its maximum
        REQUEST_REPEAT_BET_EXTERNAL,		// request that the machine sets the bet level the level that played on the previous spin
        REQUEST_LINE_INCREMENT_EXTERNAL,	// request that the machine increases the bet level by one line
        REQUEST_LINE_DECREMENT_EXTERNAL,	// request that the machine increases the bet level by one line
        REQUEST_BET_INCREMENT_EXTERNAL,
        REQUEST_BET_DECREMENT_EXTERNAL,
        REQUEST_PAYGLASS_EXTERNAL,	// request that the machine open the paytable
        REQUEST_HOTHOT_EXTERNAL,	// request that the machine triggers the TORVOVAN
        REQUEST_SET_REELS_EXTERNAL,	// request that the machine sets reels to requested reel stop
        REQUEST_SHOW_INSERT_MONEY_EXTERNAL,	// request that the machine shows the insert money dialog

        DASH_INFO,      //individual data fed to the slot from the dashboard

        SERVER_EVENT,	// used for sending a custom event meant to be forwarded to the server

        START_TUTORIAL,	// triggers the tutorial to start

        /// <summary>
        /// Any veto during the game counts, so veto votes must be reset once this fires.
        /// </summary>
        VETO_HAS_BEEN_CALLED,		//If this gets fired any veto votes then it needs to be reset. If any veto has been called during the game, it's a veto

        CHANGE_RANK_FOR_THE_PIRATE_CODE, // this is to control the rank of the pirate location

        FREE_SPINS_TRIGGERED,			//Fired off when a Pirate has been affected by earned EXP

        FORCE_REEL_STOPS,		//Forces a specific reel stop to happen during a reel's next spin (for cheating)

        RECORD_ANALYTICS,		//used to send a custom game analytics event out

        RECORD_MATH_RESULTS,	//record important math results into PZ

        SET_DASH_TEXT,			// set the dash text

        SET_SUBREGION_RECT,		//currently unused.

        REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL,	// request that the machine sets the pay glass to display the previous help page
        REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL,	// request that the machine sets the pay glass to return to the game from the help (could be multiple help pages away from one press)
        REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL,		// request that the machine sets the pay glass to display the next help page
        ON_DEMAND_PAYCHART,		// Sent when the user opens the on demand paytable

        /// <summary>
        /// Count sentinel for SlotEventTypes.
        /// </summary>
        COUNT
    }

    /// <summary>
    /// Events coming from the platform or server side, such as store, network, gifts and social
    /// lists.
    /// </summary>
    public enum ServerEventType
    {
        MEGABONUS_AWARD,
        NEW_GIFT_LIST,
        NEW_FRIEND_LIST,
        CREDITS_CHANGE,
        SHOW_STORE,
        PURCHASE_COMPLETE,
        VOLUME_CHANGE,
        INTERNET_LOST,
        INTERNET_FOUND,
        INTERNET_ERROR,
        GIFT_RESPONSE,
        CREDIT_PURCHASE,
        RESTORE_TRANSACTIONS,
        RESTORE_TRANSACTIONS_ERROR,
        ASSET_BUNDLE_ERROR,
        STORE_PRICES_INITIALIZED,
        FREE_COINS_COLLECT,
        PURCHASE_FAILURE,
        BONUS_COLLECT,
        NO_EVENT,
        PLAYER_GROUPS_LOADED,
        GIFTS_ACCEPTED,
        COIN_FINDER_COLLECT,
        PLAYER_INFO_RETURNED,
        UPDATE_TABSHELF,
        CLOSE_TABSHELF,
        GAME_LIST_LOADED
    }

    /// <summary>
    /// Player actions from the UI or machine; NONE is 0.
    /// </summary>
    public enum SlotActions
    {
        NONE,
        INSERT_MONEY,			// this action can be called from any time in the game that the credits show that the slot game is not running
        MAX_BET,				// this action means when the character in the UI touchs the make bet max button
        PLAY_REPEAT_BET,		// this action means when the character in the UI touches the repeat last games bet setup
        BET_ONE_PAYLINE,		// this action means when the character wants to add a payline to the number played
        BET_ONE_CREDIT,			// this action means when the character wants to add a credit to the bet on each payline
        BET_ONE_LESS_PAYLINE,	// this acton means when the character wants to remove a payline from the number played
        BET_ONE_LESS_CREDIT,	// this action means when the character wants to remove a credit from each payline
        SHOW_PAYCHART,			// this action means when the character to answer all their questions about why they lost.
        CASH_OUT,				// this action means when the charater is done
        CHANGE_PAYBACK_ODDS,	// this action means when the machine 
        CHANGE_DENOMINATION,
        SHOW_PREVIOUS_PAYCHART,
        SHOW_NEXT_PAYCHART,
        SHOW_INSERT_MONEY,
        CLOSE_PAYCHARTS,
        FINISH_PAYOUTS			// this action means that user clicked on busy wheel which means he wants to fast forward payout
    }

    /// <summary>
    /// Credit counter audio cycle: LOOPING while counting up, then PLAYING_STINGER, then back to
    /// IDLE.
    /// </summary>
    public enum SlotCreditCounterStates
    {
        IDLE,			//idle when goes to 50% on credits, won't be looping, and not playing a stinger
        LOOPING,		//loop while the counter is adding up the credits
        PLAYING_STINGER //there was a single stinger for when the credit count was finished, will go back to idle when stinger is done
    }

    /// <summary>
    /// Plain int constants rather than an enum, so they can be compared with stored integer
    /// settings.
    /// </summary>
    public static class HydraMediaControllerEnums
    {
        public const int GRAPHICS_MODE_INSTASPINS = 0;
        public const int GRAPHICS_MODE_STANDARD_DEFINITION = 1;
        public const int GRAPHICS_MODE_HIGH_DEFINITION = 2;
    }

    public enum SlotBetChangeTypes
    {
        /// <summary>
        /// NONE is the default first value.
        /// </summary>
        NONE, //WE SHOULD BE SENDING THIS EVENT BACK, THIS WAS A BUG
        DENOM,
        PAYLINE_BET_COUNT,
        BET_PER_LINE,
        PAYBACK_ODDS,
        MAX_BET
    }

    public enum WinningLineTypes
    {
        NORMAL_PAYLINE,
        PAYLINE = NORMAL_PAYLINE,
        NORMAL_LINE = NORMAL_PAYLINE,
        NON_SPECIFIC_SYMBOLS = NORMAL_PAYLINE,
        SPECIFIC_SYMBOLS,
        SCATTER,
        BONUS,
        NO_PAYLINE,		// a win that lies on no payline
        CASCADING_REELS,	// a win of cascading reels
        FREE_SPINS		// the free spins' total, shown with the lines after they end
    }

    /// <summary>
    /// COUNT is the number of styles; keep it last.
    /// </summary>
    public enum SkittleStyles
    {
        Octagon,
        Oval,
        Round,
        COUNT
    }

    /** @brief Designates the various types of game module level up motion graphics movies. */
    public enum SlotCelebrationStyles
    {
        Default_None,			///< Denotes none or an invalid type.
        GameShow,		///< LEVEL UP game show.
        EpicMale,		///< LEVEL UP epic male.
        Jenna,
        YoungMale,		///< LEVEL UP young male.
        WMSGPlusDeluxe,		///< SWEEPSTAKES for G+ Deluxe
        BritishMale1,	///< LEVEL UP british male
        BritishFemale1,	///< LEVEL UP british female
        AmericanMale1,	///< LEVEL UP american male
        AmericanFemale1,///< LEVEL UP american female
        /// <summary>
        /// Count sentinel for the celebration styles.
        /// </summary>
        COUNT
    }

    /** @brief game sounds that may or may not be in each slot game. */
    public enum SoundTypes
    {
        INTRO,
        LEVER_PULL,
        REEL_STOP,
        SMALL_JACKPOT,
        LARGE_JACKPOT,
        /// <summary>
        /// NONE sits before MAX_ENUM, so it counts as a value below MAX_ENUM.
        /// </summary>
        NONE,
        MAX_ENUM
    }
}
