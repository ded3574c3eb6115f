/*
 * Holds items in an unsorted ArrayList and finds the smallest item only at removal time, by
 * sorting the whole list with the given comparer.
 */
using System.Collections;
using System;

namespace BP_Selroro.Graph {
    class PriorityQueue : IPriorityQueue
    {
        private ArrayList list;
        private IComparer comparer;
        public PriorityQueue(IComparer comparer)
        {
            list = new ArrayList();
            this.comparer = comparer;
        }

        public int add(object obj)
        {
            return this.list.Add(obj);
        }

        public bool isEmpty()
        {
            if (this.list.Count == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Because the list is re-sorted on every call, distances changed while items wait in the
        /// queue still count; an empty queue returns null.
        /// </summary>
        public object remove()
        {
            if (!this.isEmpty())
            {
                this.list.Sort(this.comparer);
                object output = this.list[0];
                this.list.RemoveAt(0);
                return output;
            }
            return null;
        }
        public bool update(object obj)
        {
            if (!this.isEmpty())
            {
                // The first item that Equals obj is removed and obj is appended; for a Node, that
                // match is by id and coords.
                this.list.Remove(obj);
                this.add(obj);
            }
            return false;
        }
        public void add(ICollection obj)
        {
            this.list.AddRange(obj);
        }
        public int size()
        {
            return this.list.Count;
        }
    }
}
