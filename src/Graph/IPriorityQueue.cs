/*
 * Queue that DijkstraAlgorithm fills with every graph node and removes from until empty.
 */
using System;
using System.Collections.Generic;

namespace BP_Selroro.Graph
{
    interface IPriorityQueue
    {
        int add(object obj);
        bool isEmpty();
        Object remove();
        /// <summary>
        /// Called after a node's distance drops.
        /// </summary>
        bool update(object obj);
        void add(System.Collections.ICollection obj);
        int size();
    }
}
