/*
 * A queue backed by an unsorted list. add appends, and remove sorts the whole list with the given
 * comparer and takes the first element, so every removal costs a full sort. Because ordering
 * happens only when removing, elements whose keys change while queued are still chosen by their
 * current key.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BP_Selroro.GraphN
{
    class PriorityQueue : IPriorityQueue
    {
        private ArrayList list;
        private IComparer comparer;
        public PriorityQueue(IComparer comparer)
        {
            this.list = new ArrayList();
            this.comparer = comparer;
        }

        public int add(System.Object obj)
        {
            return this.list.Add(obj);
        }

        public bool isEmpty()
        {
            if (this.list.Count == 0)
            {
                return true;
            }
            return false;
        }

        public System.Object remove()
        {

            if (!isEmpty())
            {
                this.list.Sort(comparer);
                Object temp = this.list[0];
                this.list.RemoveAt(0);
                return temp;
            }
            return null;
        }

        /// <summary>
        /// Removes the first Equals match and appends obj again; the result is false in every case.
        /// </summary>
        public bool update(System.Object obj)
        {
            if (!isEmpty())
            {
                this.list.Remove(obj);
                add(obj);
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
