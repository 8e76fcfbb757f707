/*
 * Wraps a List<T> so that each change made through Add, Remove, Clear or the indexer setter sets
 * HasEdited on this object. Reads, Count and enumeration go straight to the inner list. Changes
 * made to an item's own properties do not touch the flag here.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{

    /// <summary>
    /// Simple list that flags HasEdited on every change made through Add, Remove, Clear or the
    /// indexer.
    /// </summary>
    public class AList<T> : SwmmObj, IEnumerable<T>
    {
        private List<T> _list;

        public AList()
        {
            _list = new List<T>();
        }

        public void Add(T Item)
        {
            _list.Add(Item);
            HasEdited = true;
        }

        public bool Remove(T Item)
        {
            // The flag is set before removing, so it is raised even when the item was not in the
            // list.
            HasEdited = true;
            return _list.Remove(Item);
        }

        /// <summary>
        /// 根据匹配条件移除项
        /// </summary>
        public bool Remove(Predicate<T> Match)
        {
            bool removed = false;
            // Walks from the end so that removing index i leaves every not-yet-visited lower index
            // unchanged. A forward walk would skip the element that slides into the removed slot.
            for (int i = _list.Count - 1; i >= 0; i--)
            {
                if (Match(_list[i]))
                {
                    removed = true;
                    _list.Remove(_list[i]);
                    HasEdited = true;
                }
            }
            return removed;
        }

        public void Clear()
        {
            _list.Clear();
            HasEdited = true;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Returns the inner list's enumerator, so adding or removing items during a foreach
            // over this list throws InvalidOperationException.
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// A list is not parsed from an input line, so this override does nothing.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public T this[int Index]
        {
            get
            {
                return _list[Index];
            }

            set
            {
                _list[Index] = value;
                HasEdited = true;
            }
        }
        
    }

}
