using System.Collections;
using System.Collections.Generic;

namespace BP_Selroro.GraphDijkstra
{
    interface IGraph : IEnumerable
    {
        void clear();

        bool isEmpty();

        int size();

        /// <summary>
        /// Resolves edges given by node id into node references; call after all nodes are set.
        /// </summary>
        bool setNodesFromID();

        void setNodes(ICollection nodesColl);

        void setInfo(double scale, string copyright);

        double getScale();

        string getCopyright();
    }
}
