using System.Collections.Generic;
using System.Linq;

namespace Solmevio {
    public static class CollectionUtils {
        /// <summary>
        /// Removes the first element from the given list by index 0
        /// </summary>
        /// <typeparam name="T">The type of the list</typeparam>
        /// <param name="list">The list to remove from</param>
        /// <returns>The element that was removed from the list</returns>
        public static T RemoveFirst<T>(this List<T> list) {
            // First() throws InvalidOperationException on an empty list, so callers must check
            // Count before calling; nothing is removed in that case.
            T valueOut = list.First();
            list.RemoveAt(0);
            return valueOut;
        }

        /// <summary>
        /// Removes the last element from the given list using list.Count - 1
        /// </summary>
        /// <typeparam name="T">The type of the list</typeparam>
        /// <param name="list">The list to remove from</param>
        /// <returns>The element that was removed from the list</returns>
        public static T RemoveLast<T>(this List<T> list) {
            // Last() throws on an empty list, leaving it untouched. RemoveAt(Count - 1) touches no
            // other element, so this end is cheap.
            T valueOut = list.Last();
            list.RemoveAt(list.Count - 1);
            return valueOut;
        }

        /// <summary>
        /// Removes and element from the given dictionary, returning the value of the removed element.
        /// </summary>
        /// <typeparam name="K">The type of the key for the dictionary</typeparam>
        /// <typeparam name="T">The type of the value for the dictionary</typeparam>
        /// <param name="dictionary">The dictionary to remove the value from</param>
        /// <param name="key">The key for the element to remove</param>
        /// <returns>The value of the element that was removed from the list</returns>
        public static T RemoveElement<K, T>(this Dictionary<K, T> dictionary, K key) {
            // The indexer throws KeyNotFoundException when the key is absent, before Remove runs,
            // so a missing key leaves the dictionary unchanged.
            T valueOut = dictionary[key];
            dictionary.Remove(key);

            return valueOut;
        }
    }
}
