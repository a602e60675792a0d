/*
 * Checks the static SlotEventDispatcher's veto path. A vetoer that denies SHOW_INSERT_MONEY keeps
 * that type's listener from running, while an INSERT_MONEY event the vetoer broadcasts itself
 * still reaches the money listeners. Once the vetoer is removed, the same prompt is allowed and
 * shown. DeInit runs at both ends because the dispatcher's registrations are static and would
 * otherwise carry from one test into the next.
 */
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot;
using Xunit;

public class SlotEventDispatcherTests
{
	[Fact]
	public void VetoedInsertMoneyPromptIsHeldBackAndListenersGetTheCredits()
	{
		SlotEventDispatcher.DeInit();
		List<long> credits = new List<long>();
		int promptsShown = 0;
		SlotEventDispatcher.EventHandler onInsert = e => credits.Add(((SlotEventInsertMoney)e).credits);
		SlotEventDispatcher.EventHandler onPrompt = e => promptsShown++;
		// As the testing controller does: deny the prompt and top the credits up instead.
		SlotEventDispatcher.EventVetoer veto = e => { SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(500, 0, false)); return VetoVote.DENY; };
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSERT_MONEY, onInsert);
		// The same handler is added twice on purpose. The single 500 asserted below requires that
		// a duplicate add does not deliver the event twice.
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSERT_MONEY, onInsert);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, onPrompt, veto);

		Assert.Equal(VetoVote.DENY, SlotEventDispatcher.VetoableBroadcast(new SlotEventShowInsertMoney(0, SlotMachineDenominations.PENNY, false, 1000)));
		Assert.Equal(0, promptsShown);
		Assert.Equal(new long[] { 500 }, credits);

		// Removal names both the listener and its vetoer, the same pair that was added. The
		// listener is then added back alone, so the second broadcast has nothing to deny it.
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, onPrompt, veto);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, onPrompt);
		Assert.Equal(VetoVote.ALLOW, SlotEventDispatcher.VetoableBroadcast(new SlotEventShowInsertMoney(0, SlotMachineDenominations.PENNY, false, 1000)));
		Assert.Equal(1, promptsShown);
		SlotEventDispatcher.DeInit();
	}
}
