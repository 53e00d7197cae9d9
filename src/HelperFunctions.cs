using System.Collections.Generic;

namespace LatticeCryptomorphisms
{
    class HelperFunctions
    {
        public static void swap<T>(ref T a, ref T b)
        {
            T temp = a;
            a = b;
            b = temp;
        }

        public static void SortList(ref List<string> X)
        {
            // sorts X in the default string order
            X.Sort();
        }

        public static bool includeList(List<string> X, List<string> Y)
        {
            // returns true if every item of X is in Y
            foreach (string x in X)
                if (!Y.Contains(x))
                    return false;
            return true;
        }
    }
}
