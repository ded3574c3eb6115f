using System;
using System.Collections.Generic;
using System.Collections;

namespace BP_Selroro.GraphDijkstra
{
    interface IADTGraph : IEnumerable
    {
        void clear();
        bool isEmpty();
        int size();
        /// <summary>
        /// Links each edge's stored node ID to the matching node; false if linking fails.
        /// </summary>
        bool setNodesFromID();
        void setNodes(System.Collections.ICollection nodesColl);
        void setInfo(double scale, String copyright);
        double getScale();
        string getCopyright();
    }
}
