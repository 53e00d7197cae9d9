using System.Collections.Generic;

namespace LatticeCryptomorphisms
{
    class FordFulkerson
    {
        public static int calculateFlow()
        {
            // maximum flow of the network: source -> each concept -> each concept strictly above it -> sink,
            // every capacity 1, over the lattice shown in the main window.
            // Node 0 is the source, 1..n the concepts, n+1..2n the concepts above, 2n+1 the sink.
            List<Concept> concepts = Form1.lattice.listofconcepts;
            int n = concepts.Count;
            int sink = 2 * n + 1;
            int[,] capacity = new int[2 * n + 2, 2 * n + 2];
            for (int i = 0; i < n; i++)
            {
                capacity[0, i + 1] = 1;
                capacity[n + i + 1, sink] = 1;
                for (int j = 0; j < n; j++)
                    if (Form1.lattice.IncludeStrict(concepts[i], concepts[j]))
                        capacity[i + 1, n + j + 1] = 1;
            }
            int flow = 0;
            int[] parent = new int[2 * n + 2];
            while (findPath(capacity, parent, sink))
            {
                // every path carries one unit of flow
                for (int v = sink; v != 0; v = parent[v])
                {
                    capacity[parent[v], v]--;
                    capacity[v, parent[v]]++;
                }
                flow++;
            }
            return flow;
        }

        private static bool findPath(int[,] capacity, int[] parent, int sink)
        {
            // breadth-first search of an augmenting path from the source to the sink
            bool[] visited = new bool[sink + 1];
            Queue<int> queue = new Queue<int>();
            queue.Enqueue(0);
            visited[0] = true;
            while (queue.Count > 0)
            {
                int u = queue.Dequeue();
                for (int v = 0; v <= sink; v++)
                    if (!visited[v] && capacity[u, v] > 0)
                    {
                        visited[v] = true;
                        parent[v] = u;
                        queue.Enqueue(v);
                    }
            }
            return visited[sink];
        }
    }
}
