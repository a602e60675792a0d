/*
 * Wraps a generic List<T> and adds stack- and queue-style calls, a random shuffle, an element-wise
 * comparison and factories that fill a list with one value. Every call hands straight to the inner
 * list, so its rules hold: indexes out of range throw, and changing the list during enumeration
 * throws.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class PhantomArrayList<T> : IEnumerable<T>, IEnumerable
    {
        private List<T> arrayList;

        public int Count
        {
            get
            {
                return this.arrayList.Count;
            }
        }

        public T this[int index]
        {
            get
            {
                return this.arrayList[index];
            }
            set
            {
                this.arrayList[index] = value;
            }
        }

        public PhantomArrayList()
        {
            this.arrayList = new List<T>();
        }

        public PhantomArrayList(int capacity)
        {
            this.arrayList = new List<T>(capacity);
        }

        /// <summary>
        /// Copies the array into a new list, so later changes to the array are not seen. A null
        /// array throws.
        /// </summary>
        public PhantomArrayList(T[] values)
        {
            this.arrayList = ((IEnumerable<T>)values).ToList<T>();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return (IEnumerator<T>)this.arrayList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)this.GetEnumerator();
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals. It compares element by element
        /// using each element's Equals and stops at the first mismatch. Elements of this list must
        /// be non-null for the calls to succeed.
        /// </summary>
        public bool Equals(PhantomArrayList<T> pList)
        {
            if (pList == null || this.Count != pList.Count)
                return false;
            bool flag = true;
            for (int index = 0; flag && index < this.Count; ++index)
            {
                if (!this[index].Equals((object)pList[index]))
                    flag = false;
            }
            return flag;
        }

        public void Add(T o)
        {
            this.arrayList.Add(o);
        }

        public void Insert(int pos, T o)
        {
            this.arrayList.Insert(pos, o);
        }

        public void Remove(T o)
        {
            this.arrayList.Remove(o);
        }

        public void RemoveAt(int pos)
        {
            this.arrayList.RemoveAt(pos);
        }

        public int Size()
        {
            return this.arrayList.Count;
        }

        public bool IsEmpty()
        {
            return this.arrayList.Count <= 0;
        }

        public void Clear()
        {
            this.arrayList.Clear();
        }

        public bool Contains(T o)
        {
            return this.arrayList.Contains(o);
        }

        public int IndexOf(T o)
        {
            return this.arrayList.IndexOf(o);
        }

        public void PushBack(T o)
        {
            this.arrayList.Add(o);
        }

        public void PushFront(T o)
        {
            // Inserting at index 0 shifts every element, so the cost grows with Count.
            this.arrayList.Insert(0, o);
        }

        /// <summary>
        /// This, PopFront, First and Last throw on an empty list, because the index they read is
        /// out of range.
        /// </summary>
        public T PopBack()
        {
            T obj = this.arrayList[this.arrayList.Count - 1];
            this.arrayList.RemoveAt(this.arrayList.Count - 1);
            return obj;
        }

        public T PopFront()
        {
            T obj = this.arrayList[0];
            this.arrayList.RemoveAt(0);
            return obj;
        }

        public T First()
        {
            return this.arrayList[0];
        }

        public T Last()
        {
            return this.arrayList[this.arrayList.Count - 1];
        }

        public void Shuffle()
        {
            // A Fisher-Yates shuffle: walking from the end, each slot swaps with a random slot at
            // or before it. UnityEngine.Random.Range with ints excludes its upper bound, hence
            // index1 + 1. With Count 3, slot 2 draws from 0 to 2 and slot 1 from 0 to 1.
            for (int index1 = this.arrayList.Count - 1; index1 > 0; --index1)
            {
                T obj = this.arrayList[index1];
                int index2 = Random.Range(0, index1 + 1);
                this.arrayList[index1] = this.arrayList[index2];
                this.arrayList[index2] = obj;
            }
        }

        public void Reverse()
        {
            this.arrayList.Reverse();
        }

        public void Trim(int startingIndex, int trimCount)
        {
            // Removes trimCount elements starting at startingIndex. A range that runs past the end
            // throws.
            this.arrayList.RemoveRange(startingIndex, trimCount);
        }

        public void AddRange(IEnumerable<T> collection)
        {
            this.arrayList.AddRange(collection);
        }

        public static PhantomArrayList<T> RepeatedDefault(int count)
        {
            // default(T) is null for reference types and zero for numbers.
            return PhantomArrayList<T>.Repeated(default(T), count);
        }

        public static PhantomArrayList<T> Repeated(T value, int count)
        {
            PhantomArrayList<T> phantomArrayList = new PhantomArrayList<T>(count);
            // Every slot holds the same value, so for reference types all the entries point to one
            // object.
            phantomArrayList.AddRange(Enumerable.Repeat<T>(value, count));
            return phantomArrayList;
        }

        public T[] ToArray()
        {
            return this.arrayList.ToArray();
        }

        public T At(int index)
        {
            return this.arrayList[index];
        }

        public void ReplaceAt(int idx, T o)
        {
            this.arrayList[idx] = o;
        }

        public void Sort(System.Comparison<T> sortingFunction)
        {
            this.arrayList.Sort(sortingFunction);
        }

        public PhantomArrayList<T> CreateCopy()
        {
            // A shallow copy: the new list holds the same element objects, but adding or removing
            // in one list does not affect the other.
            PhantomArrayList<T> phantomArrayList = new PhantomArrayList<T>();
            foreach (T o in this.arrayList)
                phantomArrayList.Add(o);
            return phantomArrayList;
        }
    }
}
