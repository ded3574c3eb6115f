/*
 * Unit tests for the graph layer: linking edges to nodes by id, Dijkstra shortest paths, the
 * distance-ordered priority queue and the step-by-step DDA animation timer. The build helper makes
 * numbered nodes whose edges hold target ids and resolves them with setNodesFromID. The find and
 * ids helpers turn nodes and paths into values the assertions can compare.
 */
using System.Collections;
using System.Drawing;
using BP_Selroro.Graph;
using BP_Selroro.GraphDijkstra;
using Xunit;

namespace BP_Selroro.Tests
{
    public class GraphTests
    {
        /// <summary>
        /// Builds a graph as MainFrame.loadXML does: edges by target id and cost, then setNodesFromID.
        /// Each edge is { from, to, cost }; node i stands at (10 * i, 0).
        /// </summary>
        private static ADTGraph build(int count, params int[][] edges)
        {
            ArrayList nodes = new ArrayList();
            for (ushort id = 1; id <= count; id++)
            {
                ArrayList outgoing = new ArrayList();
                // Every edge triple is scanned for each id, so edges whose source lies outside
                // 1..count are never attached to any node.
                foreach (int[] e in edges)
                    if (e[0] == id) outgoing.Add(new Edge((ushort)e[1], (ushort)e[2]));
                INode n = new Node(id, new Point(10 * id, 0));
                n.setOutgoingEdge(outgoing);
                nodes.Add(n);
            }
            ADTGraph graph = new ADTGraph();
            graph.setNodes(nodes);
            Assert.True(graph.setNodesFromID());
            return graph;
        }

        private static INode find(ADTGraph graph, int id)
        {
            foreach (INode n in graph)
                if (n.getId() == id) return n;
            return null;
        }

        private static int[] ids(ArrayList path)
        {
            int[] result = new int[path.Count];
            // Path entries are nodes, so they are mapped to ids for a plain array comparison with
            // Assert.Equal.
            for (int i = 0; i < path.Count; i++) result[i] = ((INode)path[i]).getId();
            return result;
        }

        [Fact]
        public void SetNodesFromIdLinksEachEdgeToTheNodeWithItsId()
        {
            ADTGraph graph = build(3, new[] { 1, 2, 5 }, new[] { 2, 3, 7 }, new[] { 3, 9, 1 });

            IEdge edge = (IEdge)find(graph, 1).getOutgoingEdges()[0];
            Assert.Same(find(graph, 2), edge.getNode());
            // Once resolved, the edge is expected to report 65535 as its id, unlike the unresolved
            // edge below, which keeps its target id.
            Assert.Equal(65535, edge.getID());
            Assert.Same(find(graph, 3), ((IEdge)find(graph, 2).getOutgoingEdges()[0]).getNode());
            // No node has id 9: that edge stays unresolved.
            IEdge dangling = (IEdge)find(graph, 3).getOutgoingEdges()[0];
            Assert.Null(dangling.getNode());
            Assert.Equal(9, dangling.getID());

            // An edge built from its node keeps it, also beside a node with id 0.
            INode zero = new Node(0, Point.Empty), one = new Node(1, new Point(10, 0));
            // This edge holds its node object rather than a target id, so linking must leave that
            // reference in place.
            zero.setOutgoingEdge(new[] { new Edge(one, 4) });
            ADTGraph linked = new ADTGraph();
            linked.setNodes(new[] { zero, one });
            Assert.True(linked.setNodesFromID());
            Assert.Same(one, ((IEdge)zero.getOutgoingEdges()[0]).getNode());
        }

        [Fact]
        public void DijkstraFindsTheCheapestRouteFromStartToEnd()
        {
            // Route 1→2→3 costs 10 + 10 = 20 and beats the direct edge 1→3 of 50. Node 4 only has
            // an edge into 1, so it cannot be reached from the start.
            ADTGraph graph = build(4, new[] { 1, 2, 10 }, new[] { 2, 3, 10 }, new[] { 1, 3, 50 }, new[] { 4, 1, 1 });
            IDijkstraAlgorithm alg = new DijkstraAlgorithm(new DijkstraGraph(find(graph, 1)));
            alg.start();

            Assert.Equal(new[] { 1, 2, 3 }, ids(alg.getPath(find(graph, 3))));
            Assert.Equal(20, find(graph, 3).getDistance());
            Assert.Equal(new[] { 1, 2 }, ids(alg.getPath(find(graph, 2))));
            // Null is expected both for an unreachable node and for the start node itself.
            Assert.Null(alg.getPath(find(graph, 4)));
            Assert.Null(alg.getPath(find(graph, 1)));
        }

        [Fact]
        public void PriorityQueueGivesTheNearestNodeFirstAlsoAfterUpdate()
        {
            // a and c are different nodes whose hash codes are alike.
            INode a = new Node(74, Point.Empty), b = new Node(2, Point.Empty), c = new Node(1, new Point(0, 1));
            a.setDistance(5);
            b.setDistance(3);
            c.setDistance(9);
            IPriorityQueue queue = new PriorityQueue(new NodeComparer());
            queue.add(new[] { a, b, c });

            // Lowering c below every other distance after insertion checks that update reorders
            // the queue rather than leaving c at its old rank of 9.
            c.setDistance(1);
            queue.update(c);
            Assert.Same(c, queue.remove());
            Assert.Same(b, queue.remove());
            Assert.Same(a, queue.remove());
            Assert.True(queue.isEmpty());
            // Removing from an empty queue yields null instead of throwing.
            Assert.Null(queue.remove());
        }

        [Fact]
        public void TimerDdaWalksEachSegmentOneStepACallAndStopsOnTheLastNode()
        {
            INode a = new Node(1, new Point(0, 0)), b = new Node(2, new Point(3, 0)), c = new Node(3, new Point(3, 2));
            TimerDDA timer = new TimerDDA(new ArrayList { a, b, c });
            timer.Enabled = true;

            // Segment a→b runs 3 units along x, so three calls move the point to (1,0), (2,0) and
            // (3,0).
            for (int step = 1; step <= 3; step++)
            {
                Assert.True(timer.animate());
                Assert.Equal(new Point(step, 0), new Point(timer.AX, timer.AY));
            }
            // Reaching b's position does not yet count b as passed. That happens on the next step,
            // into segment b→c.
            Assert.Equal(new[] { a }, timer.PassedNodes.ToArray());
            Assert.True(timer.animate());
            Assert.Equal(new Point(3, 1), new Point(timer.AX, timer.AY));
            Assert.Equal(new[] { a, b }, timer.PassedNodes.ToArray());
            // Segment b→c is 2 units long, so its second call reaches c. The following call
            // returns false and disables the timer.
            Assert.True(timer.animate());
            Assert.False(timer.animate());
            Assert.False(timer.Enabled);
        }
    }
}
