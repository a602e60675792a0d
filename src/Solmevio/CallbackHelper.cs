/*
 * A multicast callback that anyone may add to or remove from, but only the owner given at
 * construction can invoke. The empty starting delegate keeps Invoke from hitting null.
 */
using System;

namespace Solmevio {
	public class CallbackHelper {
		Action _action = () => {};
		object _owner = null;
		public CallbackHelper (object owner) {
			_owner = owner;
		}

		public void Add (Action callback) {
			_action += callback;
		}

		public void Remove (Action callback) {
			_action -= callback;
		}

		public void Invoke (object owner) {
			if (owner != _owner) {
				throw new ArgumentException("Callback can only be invoked by its owner");
			}
			_action();
		}
	}
}
