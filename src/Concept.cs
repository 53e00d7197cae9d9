using System.Collections.Generic;
using System.Linq;

namespace LatticeCryptomorphisms
{
    public class Concept
    {
        // the extent and the intent of the concept; the empty extent is the list [Constants.empty]
        public List<string> objects = new List<string>();
        public List<string> attributes = new List<string>();
        // position of the node in the drawing of the lattice
        public int x, y, z;
        // length of the longest chain from the bottom and to the top of the lattice
        public int distanceto0, distanceto1;
        public int numberofchildren, numberofparents, numberofsiblings;
        // element properties
        public bool isjoinirreducible, ismeetirreducible, iscomplemented, isneutral, isstandard, isdistributive, isarticulationpoint, isjoinprime, ismeetprime;
        // indexes of the concepts that cover this concept, and of the concepts that it covers
        public List<int> listofparentsindex = new List<int>();
        public List<int> listofchildrenindex = new List<int>();

        public override bool Equals(object obj)
        {
            // two concepts are the same when they have the same objects
            Concept other = obj as Concept;
            return other != null && objects.SequenceEqual(other.objects);
        }

        public override int GetHashCode()
        {
            int hash = 0;
            foreach (string o in objects)
                hash = hash * 31 + o.GetHashCode();
            return hash;
        }
    }
}
