#region File Description
//-----------------------------------------------------------------------------
// A json interpreter class for sequences of animation
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Turns animation-sequence JSON into named IQueuedAction trees and creates the sprites those
    /// actions drive. One instance can hold several sequences, each stored under its own unique
    /// name, while the two sprite dictionaries are shared by every sequence built on it.
    /// </summary>
    public class AnimationSequenceInterpreter
    {
        /// <summary>
        /// Root of the most recently parsed document; each BuildActionDictionary call replaces it,
        /// and BuildFadeAction reads "OriginFade" from it, so it always refers to the sequence
        /// currently being built.
        /// </summary>
        private JSONObject jsonObject_Primary;

        private AssetMap assetMap_AssetProvider;

        /// <summary>
        /// Outer key is the sUniqueName given to BuildActionDictionary and inner key is each
        /// action's ActionName; building the same unique name twice makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, Dictionary<string, IQueuedAction>> queuedActions_ActionQueue;
        /// <summary>
        /// Font sprites keyed by their JSON SpriteName with no unique-name suffix; only
        /// BuildWaitAction reads them.
        /// </summary>
        private Dictionary<string, PhantomSprite> sprites_SpritesRequiredForActionQueue;
        /// <summary>
        /// Sprites keyed by asset path, with "_" plus the unique name appended whenever the unique
        /// name differs from the identifier, so several copies of one sequence each get their own
        /// sprites.
        /// </summary>
        private Dictionary<string, HydraSprite> sprites_HydraSpritesRequiredForActionQueue;

        public AnimationSequenceInterpreter(AssetMap pAMap)
        {
            assetMap_AssetProvider = pAMap;
            queuedActions_ActionQueue = new Dictionary<string, Dictionary<string, IQueuedAction>>();
            sprites_SpritesRequiredForActionQueue = new Dictionary<string, PhantomSprite>();
            sprites_HydraSpritesRequiredForActionQueue = new Dictionary<string, HydraSprite>();
        }

        /// <summary>
        /// Returns the live dictionary itself, so sprites added by later builds appear in what the
        /// caller holds; font sprites are kept separately and are not included.
        /// </summary>
        public Dictionary<string, HydraSprite> GetSpriteDictionary()
        {
            return sprites_HydraSpritesRequiredForActionQueue;
        }

        /// <summary>
        /// The sIdentifier argument must be the unique name that was passed to
        /// BuildActionDictionary, because that is the outer key; an unknown name or action name
        /// throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public IQueuedAction GetAction(string sIdentifier, string sActionName)
        {
            if(queuedActions_ActionQueue.ContainsKey(sIdentifier))
            {
                return queuedActions_ActionQueue[sIdentifier][sActionName];
            }
            else
            {
                return queuedActions_ActionQueue[sIdentifier][sActionName];
            }
        }

        /// <summary>
        /// Order matters: whitespace is stripped, then fonts and sprites are created, and only then
        /// are actions built in array order, because fade, start and stop actions look their sprite
        /// up by key and composite actions look up earlier actions by name.
        /// </summary>
        public void BuildActionDictionary(string sText, string sIdentifier, string sUniqueName)
        {
            int iCount = 0;

            // Whitespace outside quoted strings is removed before parsing; see
            // FormatJSONStringOptimized.
            jsonObject_Primary = new JSONObject(FormatJSONStringOptimized(sText));


            // Unlike SpritesToCreate, the Actions entry is used without a null check, so every
            // document needs it.
            JSONObject jsonObject_ActionList = jsonObject_Primary.getObject("Actions");

            JSONObject jsonObject_ActionData;
            JSONObject jsonObject_ImageSheet = jsonObject_Primary.getObject("SpritesToCreate");
            Dictionary<string, IQueuedAction> queuedActions = new Dictionary<string, IQueuedAction>();

            // Fonts is optional inside SpritesToCreate; without it, no font sprites are added for
            // this document.
            if (jsonObject_ImageSheet != null && jsonObject_ImageSheet.getObject("Fonts") != null)
            {
                BuildFontSprites(jsonObject_ImageSheet.getObject("Fonts"));
            }

            if (jsonObject_ImageSheet != null)
            {
                BuildHydraSprites(jsonObject_ImageSheet, sIdentifier, sUniqueName);
            }
            // Entries are read by index until getIndex returns null, so the array is walked from 0
            // to its end.
            while (jsonObject_ActionList.getIndex(iCount) != null)
            {
                jsonObject_ActionData = jsonObject_ActionList.getIndex(iCount);
                // The whole BuildAction call runs before Add, so an action cannot refer to itself,
                // and composite actions can only name actions that appear earlier in the array. A
                // repeated ActionName throws ArgumentException.
                queuedActions.Add(jsonObject_ActionData.getString("ActionName"),
                                  BuildAction(jsonObject_ActionData, queuedActions, sIdentifier, sUniqueName));

                iCount++;
            }

            // Actions are stored only after every one of them has been built, so an exception
            // partway through stores nothing under this name, although the sprites created above
            // remain.
            queuedActions_ActionQueue.Add(sUniqueName, queuedActions);
        }

        /// <summary>
        /// Each Fonts entry supplies a Sheet, a Prefix and a SpriteName; the font is fetched from
        /// the asset map and wrapped in a sprite created with a default point, 1.0 values and empty
        /// text.
        /// </summary>
        private void BuildFontSprites(JSONObject jSONObject)
        {

            int iCount = 0;

            while (jSONObject.getIndex(iCount) != null)
            {
                JSONObject jsonObject_NewSprite = jSONObject.getIndex(iCount);
                PhantomFont font_FromSheet = assetMap_AssetProvider.GetPhantomFont(jsonObject_NewSprite.getString("Sheet"), jsonObject_NewSprite.getString("Prefix"));
                // A sprite is created for every entry, even when its SpriteName is already present
                // and the sprite is then discarded.
                PhantomSprite font_NewSprite = PhantomSpriteFactory.CreateFontSprite(font_FromSheet, new PhantomPoint(), 1.0f, string.Empty, 1.0f);

                // A SpriteName that is already present is skipped, so sequences that share a font
                // name share a single font sprite.
                if (!sprites_SpritesRequiredForActionQueue.ContainsKey(jsonObject_NewSprite.getString("SpriteName")))
                {
                    sprites_SpritesRequiredForActionQueue.Add(jsonObject_NewSprite.getString("SpriteName"), font_NewSprite);
                }

                iCount++;
            }
        }

        /// <summary>
        /// Every indexed entry of SpritesToCreate is read as an asset-path string. For example,
        /// asset "Coin" with identifier "Win" and unique name "Win2" is stored as "Coin_Win2",
        /// while unique name "Win" stores it as plain "Coin".
        /// </summary>
        private void BuildHydraSprites(JSONObject jSONObject, string sIdentifier, string sUniqueName)
        {

            int iCount = 0;

            while (jSONObject.getIndex(iCount) != null)
            {
                string sAssetPath = jSONObject.getIndex(iCount).str;
                string sSpriteName = sUniqueName == sIdentifier ? sAssetPath : sAssetPath + "_" + sUniqueName;

                // A key that already exists is skipped, so the asset is looked up and a sprite
                // created only once per key across all builds.
                if (!sprites_HydraSpritesRequiredForActionQueue.ContainsKey(sSpriteName))
                {
                    HydraSprite hydraSprite_NewSprite = PhantomSpriteFactory.CreateSpriteFromIAsset(assetMap_AssetProvider.GetIAsset(sAssetPath), new PhantomPoint(0.5f, 0.5f), 1.0f);
                    sprites_HydraSpritesRequiredForActionQueue.Add(sSpriteName, hydraSprite_NewSprite);
                }
                iCount++;
            }
        }

        /// <summary>
        /// Dispatches on ActionType. An unrecognised type leaves the result null, and that null is
        /// still stored under the action's name. Only the composite builders receive queuedActions,
        /// so that they can resolve earlier actions by name.
        /// </summary>
        private IQueuedAction BuildAction(JSONObject jsonObject_Action, Dictionary<string, IQueuedAction> queuedActions,
                                          string sIdentifier, string sUniqueName)
        {

            IQueuedAction action_Action = null;

            switch (jsonObject_Action.getString("ActionType"))
            {
                case "Consecutive":
                    action_Action = BuildConsecutiveAction(jsonObject_Action, queuedActions);
                    break;
                case "Simultaneous":
                    action_Action = BuildSimultaneousAction(jsonObject_Action, queuedActions);
                    break;
                case "SpriteFade":
                    action_Action = BuildFadeAction(jsonObject_Action, sIdentifier, sUniqueName);
                    break;
                case "SpriteStart":
                    action_Action = BuildStartAnimationAction(jsonObject_Action, sIdentifier, sUniqueName);
                    break;
                case "SpriteStop":
                    action_Action = BuildStopAnimationAction(jsonObject_Action, sIdentifier, sUniqueName);
                    break;
                case "Wait":
                    action_Action = BuildWaitAction(jsonObject_Action);
                    break;
            }
            return action_Action;
        }

        /// <summary>
        /// Each listed ActionName must already be in queuedActions, or KeyNotFoundException is
        /// thrown. The stored object itself is enqueued, so an action listed in two composites is
        /// one shared instance.
        /// </summary>
        private IQueuedAction BuildConsecutiveAction(JSONObject jsonObject_ActionData, Dictionary<string, IQueuedAction> queuedActions)
        {
            int iCount = 0;
            ConsecutiveAction consecutiveAction_ReturnedAction = new ConsecutiveAction();
            JSONObject jsonObject_ActionsToAdd = jsonObject_ActionData.getObject("ActionsToAdd");
            JSONObject jsonObject_ActionToAdd;
            IQueuedAction queuedAction_ActionToAdd;
            float fDelay = 0.0f;

            while (jsonObject_ActionsToAdd.getIndex(iCount) != null)
            {
                jsonObject_ActionToAdd = jsonObject_ActionsToAdd.getIndex(iCount);
                queuedAction_ActionToAdd = queuedActions[jsonObject_ActionToAdd.getString("ActionName")];
                // Each child is enqueued with its own Duration as the delay argument; for example,
                // children lasting 1.0 and 2.0 are enqueued with 1.0 and 2.0.
                fDelay = queuedAction_ActionToAdd.TimeInfo.Duration;
                consecutiveAction_ReturnedAction.Enqueue(queuedAction_ActionToAdd, fDelay);

                iCount++;
            }

            return consecutiveAction_ReturnedAction;
        }

        /// <summary>
        /// Children are resolved by name from earlier actions, as in BuildConsecutiveAction; each
        /// child carries its own UseAsDelay flag.
        /// </summary>
        private IQueuedAction BuildSimultaneousAction(JSONObject jsonObject_ActionData, Dictionary<string, IQueuedAction> queuedActions)
        {
            int iCount = 0;
            SimultaneousAction simultaneousAction_ReturnedAction = new SimultaneousAction();
            JSONObject jsonObject_ActionsToAdd = jsonObject_ActionData.getObject("ActionsToAdd");

            while (jsonObject_ActionsToAdd.getIndex(iCount) != null)
            {
                JSONObject jsonObject_ActionToAdd = jsonObject_ActionsToAdd.getIndex(iCount);
                IQueuedAction queuedAction_ActionToAdd = queuedActions[jsonObject_ActionToAdd.getString("ActionName")];

                // Only "true" in any letter case sets the flag; any other text passes false.
                simultaneousAction_ReturnedAction.AddAction(queuedAction_ActionToAdd, (jsonObject_ActionToAdd.getString("UseAsDelay").ToLower() == "true"));

                iCount++;
            }

            return simultaneousAction_ReturnedAction;
        }

        /// <summary>
        /// The sprite key is built with the same suffix rule as BuildHydraSprites, so SpriteToActOn
        /// must name an asset path listed in SpritesToCreate, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private IQueuedAction BuildFadeAction(JSONObject jsonObject_Action, string sIdentifier, string sUniqueName)
        {
            string sAppendString = sIdentifier == sUniqueName ? string.Empty : "_" + sUniqueName;
            HydraSprite hydraSprite_SpriteToActOn = sprites_HydraSpritesRequiredForActionQueue[jsonObject_Action.getString("SpriteToActOn") + sAppendString];
            float fStartOpacity = jsonObject_Action.getFloat("StartFade");
            float fEndOpacity = jsonObject_Action.getFloat("TargetFade");
            // The sprite's fade level is set while the action is being built, and the value comes
            // from the document root's OriginFade, not from this action.
            hydraSprite_SpriteToActOn.FadeLevel = jsonObject_Primary.getFloat("OriginFade");
            float fSpeed = jsonObject_Action.getFloat("FadeDuration");

            return new HydraSpriteFadeAction(hydraSprite_SpriteToActOn, fStartOpacity, fEndOpacity, fSpeed);
        }

        /// <summary>
        /// Finds the sprite as in BuildFadeAction and applies the Loop flag to it at build time.
        /// For example, FadeDuration 0.5 plus an asset duration of 2.0 gives 2.5; a DelayModifier
        /// of 2 makes it 5.0; IgnoreDuration "true" then forces 0.
        /// </summary>
        private IQueuedAction BuildStartAnimationAction(JSONObject jsonObject_Action, string sIdentifier, string sUniqueName)
        {
            string sAppendString = sIdentifier == sUniqueName ? string.Empty : "_" + sUniqueName;
            HydraSprite hydraSprite_SpriteToActOn = sprites_HydraSpritesRequiredForActionQueue[jsonObject_Action.getString("SpriteToActOn") + sAppendString];
            hydraSprite_SpriteToActOn.SetLoops((jsonObject_Action.getString("Loop").ToLower() == "true") ? true : false);
            // The base duration comes from the "FadeDuration" key even for this start action.
            float fAnimationDuration = jsonObject_Action.getFloat("FadeDuration");
            // The asset duration is read from the sprite this action acts on.
            fAnimationDuration += (jsonObject_Action.getString("AddSpriteAnimationDurationToDelay").ToLower() == "true") ?
                                  hydraSprite_SpriteToActOn.GetAssetDuration() :
                                  0.0f;
            float fDelayModifier = jsonObject_Action.getFloat("DelayModifier");

            // A modifier of 0 means no scaling, which is the same result as a modifier of 1.
            if (fDelayModifier != 0.0f)
            {
                fAnimationDuration *= fDelayModifier;
            }

            // IgnoreDuration overrides every earlier step, so the action reports a duration of 0.
            if (jsonObject_Action.getString("IgnoreDuration").ToLower() == "true")
            {
                fAnimationDuration = 0.0f;
            }

            return new HydraSpriteStartAnimationAction(hydraSprite_SpriteToActOn, fAnimationDuration);
        }

        /// <summary>
        /// Looks up the sprite with the same suffix rule as the other sprite actions; a missing key
        /// throws KeyNotFoundException.
        /// </summary>
        private IQueuedAction BuildStopAnimationAction(JSONObject jsonObject_Action, string sIdentifier, string sUniqueName)
        {
            string sAppendString = sIdentifier == sUniqueName ? string.Empty : "_" + sUniqueName;
            HydraSprite hydraSprite_SpriteToActOn = sprites_HydraSpritesRequiredForActionQueue[jsonObject_Action.getString("SpriteToActOn") + sAppendString];

            return new HydraSpriteStopAnimationAction(hydraSprite_SpriteToActOn);
        }

        /// <summary>
        /// The sprite duration is added before the modifier is applied: Delay 1, animation duration
        /// 3 and DelayModifier 0.5 give (1 + 3) × 0.5 = 2.
        /// </summary>
        private IQueuedAction BuildWaitAction(JSONObject jsonObject_Action)
        {
            float fDelay = jsonObject_Action.getFloat("Delay");
            // A DelayModifier of 0 is treated as 1, so the delay is left unscaled.
            float fDelayModifier = jsonObject_Action.getFloat("DelayModifier") != 0.0f ? jsonObject_Action.getFloat("DelayModifier") : 1.0f;

            if (jsonObject_Action.getString("AddSpriteAnimationDurationToDelay").ToLower() == "true")
            {
                // Adds the animation duration of the font sprite named by SpriteToActOn; this
                // dictionary has no unique-name suffix, and a name not created by a Fonts entry
                // throws KeyNotFoundException.
                fDelay += sprites_SpritesRequiredForActionQueue[jsonObject_Action.getString("SpriteToActOn")].GetAEComp().GetAnimationDuration();
            }

            fDelay *= fDelayModifier;

            return new WaitAction(fDelay);
        }

        /// <summary>
        /// Copies the text one character at a time while tracking whether it is inside double
        /// quotes. For example, { "a b" : 1 } becomes {"a b":1}.
        /// </summary>
        private string FormatJSONStringOptimized(string js)
        {
            String output = string.Empty;
            Int32 ix;
            Boolean q = false; // whether or not we're in a quoted string

            for (ix = 0; ix < js.Length; ix++) {

                switch (js[ix]) {
                    // Spaces are kept only inside quoted strings.
                    case ' ' :
                        if (q) {
                            output = output + js[ix];
                        }
                        break;
                    // Form feeds, newlines, carriage returns, vertical tabs and tabs are dropped
                    // everywhere, including inside quoted strings.
                    case '\f':
                        break;
                    case '\n':
                        break;
                    case '\r':
                        break;
                    case '\v':
                        break;
                    case '\t':
                        break;
                    // Each double quote flips the inside-quotes state and is itself kept.
                    case '"' :
                        q = !q;
                        output = output + js[ix];
                        break;
                    default :
                        output = output + js[ix];
                        break;
                }
            }
            return output;
        }

    }
}
