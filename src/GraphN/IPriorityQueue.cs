/*
 * Contract for a queue of objects with single and bulk add, removal of the next element, and
 * update.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BP_Selroro.GraphN
{
    interface IPriorityQueue
    {
        int add(System.Object obj);

        bool isEmpty();

        System.Object remove();

        bool update(System.Object obj);

        void add(ICollection obj);

        int size();
    }
}
