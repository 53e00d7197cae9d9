/*
 * Stores the formal concepts of a lattice in one list ordered by object count, so index 0 serves
 * as bottom and the last entry as top. Join, Meet, Include and Cover answer order questions by
 * scanning that list and comparing object sets. The property getters are built on those four
 * methods, and each returns false when its Constants flag is off. Add is the entry point that
 * keeps the derived state consistent: after each insertion it re-sorts, rebuilds the irreducible
 * lists and per-concept flags, then the distances and screen coordinates that drawNode paints.
 * Some getters read fields written by other getters, so their results depend on evaluation order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace LatticeCryptomorphisms
{
    /// <summary>
    /// Most getters nest two or three passes over listofconcepts, and each Join or Meet inside them
    /// scans the whole list again. Triple loops such as distributive therefore grow roughly as n to
    /// the fourth.
    /// </summary>
    public class Concept_Lattice
    {
        /// <summary>
        /// SortConceptLattice keeps this list in ascending object count after each Add, so index 0
        /// is treated as bottom and the last entry as top everywhere. Entries appended directly
        /// skip the sort and all derived data.
        /// </summary>
        public List<Concept> listofconcepts = new List<Concept>();
        /// <summary>
        /// Join-irreducible concepts in listofconcepts order, rebuilt from scratch by every Add.
        /// They become the object rows of Context and the elements compared by deltaStrong and
        /// deltaHard.
        /// </summary>
        public List<Concept> listofjoin = new List<Concept>();
        /// <summary>
        /// Meet-irreducible concepts in listofconcepts order, rebuilt by every Add. They become the
        /// attribute columns of Context.
        /// </summary>
        public List<Concept> listofmeet = new List<Concept>();
        /// <summary>
        /// Written only by the complemented getter: true when every concept has exactly one
        /// complement. It stays false until that getter has run, and Clear resets it.
        /// </summary>
        public bool uniquelycomplemented;
        /// <summary>
        /// Written only by the relativelycomplemented getter. distributive reads it as a shortcut,
        /// so its effect there depends on whether relativelycomplemented was evaluated first.
        /// </summary>
        public bool uniquelyrelativelycomplemented;
        /// <summary>
        /// Weaker than deltaHard: delta need not hold directly for every pair. Every ordered pair
        /// of distinct join-irreducibles must only be linked through the transitive closure of the
        /// delta relation.
        /// </summary>
        public bool deltaStrong
        {
            get
            {
                if (Constants.deltaStrongEnabled)
                {
                    // When deltaHard is enabled and holds, every pair is already directly related,
                    // so the closure computation is skipped.
                    if (Constants.deltaHardEnabled)
                        if (deltaHard == true)
                            return true;
                    // J[i, j] records delta between join-irreducibles i and j by their listofjoin
                    // index; the diagonal is left false.
                    int n = listofjoin.Count;
                    bool[,] J = new bool[n, n];
                    for (int i = 0; i < n; i++)
                        for (int j = 0; j < n; j++)
                        {
                            if (i != j)
                                if (delta(listofjoin[i], listofjoin[j]) == true)
                                    J[i, j] = true;
                        }
                    // T starts as a copy of J and is extended by one more J step per pass until a
                    // full pass changes nothing.
                    bool[,] T = new bool[n, n];
                    bool change = true;
                    for (int i = 0; i < n; i++)
                        for (int j = 0; j < n; j++)
                            T[i, j] = J[i, j];
                    // Example: with n = 3 and J holding only 0 to 1, 1 to 2 and 2 to 0, the passes
                    // add 0 to 2, 1 to 0 and 2 to 1. Every off-diagonal entry becomes true, so the
                    // result is true.
                    while (change == true)
                    {
                        change = false;
                        for (int i = 0; i < n; i++)
                            for (int j = 0; j < n; j++)
                            {
                                bool test = T[i, j];
                                for (int k = 0; k < n; k++)
                                    test = test || (T[i, k] && J[k, j]);
                                if (test != T[i, j])
                                {
                                    change = true;
                                    T[i, j] = test;
                                }
                            }
                    }
                    // Any pair of distinct join-irreducibles left unlinked fails the test. With
                    // zero or one join-irreducible nothing is checked and the result is true.
                    for (int i = 0; i < n; i++)
                        for (int j = 0; j < n; j++)
                        {
                            if (i != j)
                                if (T[i, j] == false)
                                    return false;
                        }
                    return true;
                }
                else
                    return false;
            }

        }
        /// <summary>
        /// Every ordered pair of distinct join-irreducibles must satisfy delta directly. With fewer
        /// than two join-irreducibles no pair exists, and the enabled getter returns true.
        /// </summary>
        public bool deltaHard
        {
            get
            {
                if (Constants.deltaHardEnabled)
                {
                    foreach (Concept g1 in listofjoin)
                        foreach (Concept g2 in listofjoin)
                            if ((g1.Equals(g2)) != true)
                                if (delta(g1, g2) == false)
                                    return false;
                    return true;
                }
                else
                    return false;

            }
        }

        /// <summary>
        /// Removal is greedy: the first qualifying concept in list order is removed and the scan
        /// restarts, so each pass removes at most one. The lattice counts as dismantlable when two
        /// or fewer concepts remain.
        /// </summary>
        public bool dismantable
        {
            get
            {

                if (Constants.dismantableEnabled)
                {
                    // take away, one at a time, a doubly irreducible element:
                    // one with exactly one lower cover and one upper cover among the elements left
                    List<Concept> left = new List<Concept>(listofconcepts);
                    bool found = true;
                    while ((left.Count > 2) && (found == true))
                    {
                        found = false;
                        // Covers are recomputed among the remaining concepts only, so a removal
                        // can create new covers between its former neighbours. Bottom has no lower
                        // cover and top no upper cover, so neither is ever removed.
                        foreach (Concept x in left)
                            if ((left.Count(y => CoverAmong(y, x, left)) == 1) && (left.Count(y => CoverAmong(x, y, left)) == 1))
                            {
                                // The list is changed inside the foreach, but break follows at
                                // once, so the enumerator is never advanced after the change.
                                left.Remove(x);
                                found = true;
                                break;
                            }
                    }
                    return left.Count <= 2;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// x ranges over every concept, bottom and top included, and each Join inside the triple
        /// loop rescans the list.
        /// </summary>
        public bool convexGeometry
        {
            get
            {
                if (Constants.convexGeometryEnabled)
                {
                    // the join-irreducibles have the anti-exchange property:
                    // no concept x and no two join-irreducibles j, k not included in x
                    // with j included in (x V k) and k included in (x V j)
                    foreach (Concept x in listofconcepts)
                        foreach (Concept j in listofjoin)
                            foreach (Concept k in listofjoin)
                                if (!j.Equals(k))
                                    if ((!Include(j, x)) && (!Include(k, x)))
                                        if (Include(j, this.Join(x, k)) && Include(k, this.Join(x, j)))
                                            return false;
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Not gated by any Constants flag. Returns the concept count minus the value of
        /// FordFulkerson.calculateFlow(), which receives nothing from this instance.
        /// </summary>
        public int sizeMaximalAntichain
        {
            get
            {
                return listofconcepts.Count - FordFulkerson.calculateFlow();
            }
        }
        /// <summary>
        /// For a ranked lattice, compares the size of the largest rank level with
        /// sizeMaximalAntichain. Example: the four-element Boolean lattice has level sizes 1, 2, 1,
        /// so the largest level is 2.
        /// </summary>
        public bool SpernerPoset
        {
            get
            {
                //returns if the poset is sperner or not.
                if (Constants.SpernerPosetEnabled)
                {

                    if (this.ranked == true)
                    {
                        // One counter per rank, sized from the top's distanceto0, which in a
                        // ranked lattice is the largest rank.
                        int[] a = new int[(this.listofconcepts[this.listofconcepts.Count - 1].distanceto0 + 1)];
                        for (int i = 0; i < this.listofconcepts[this.listofconcepts.Count - 1].distanceto0; i++)
                            a[i] = 0;
                        foreach (Concept x in this.listofconcepts)
                            a[x.distanceto0]++;
                        int max = 0;
                        foreach (int i in a)
                            if (i > max)
                                max = i;
                        return max == this.sizeMaximalAntichain;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Applies two stages: first the singleton-prefix check shared with hierarchy, then the
        /// triple-intersection condition over all concepts.
        /// </summary>
        public bool weakhierarchy
        {
            get
            {
                //returns if the lattice is a weak hierarchy or not.
                if (Constants.WeakHierarchyEnabled)
                {
                    // Indices 1 through O.Count must hold single-object concepts whose objects
                    // follow the order of the top's object list O; bottom at index 0 is skipped.
                    // Example: with O = {a, b}, concepts 1 and 2 must be {a} and {b}. If concept 2
                    // has two objects, the loop stops at i = 2, and 2 <= 2 returns false.
                    if (O.Count > 1)
                    {
                        int i = 1;
                        while ((i < listofconcepts.Count) && (listofconcepts[i].objects.Count == 1))
                        {
                            if (listofconcepts[i].objects[0] != O[i - 1])
                                return false;
                            i++;
                        }
                        if (i <= O.Count)
                            return false;
                    }

                    // For each triple with x different from y, the common part of all three must
                    // equal one of the three pairwise intersections. SequenceEqual compares
                    // element order as well as content.
                    foreach (Concept x in listofconcepts)
                        foreach (Concept y in listofconcepts)
                            if (!x.Equals(y))
                                foreach (Concept z in listofconcepts)
                                {
                                    List<string> temp1 = new List<string>(x.objects.Intersect(y.objects));
                                    List<string> temp2 = new List<string>(x.objects.Intersect(z.objects));
                                    List<string> temp3 = new List<string>(y.objects.Intersect(z.objects));
                                    List<string> temp4 = new List<string>(x.objects.Intersect(y.objects.Intersect(z.objects)));
                                    if (!temp4.SequenceEqual(temp1))
                                        if (!temp4.SequenceEqual(temp2))
                                            if (!temp4.SequenceEqual(temp3))
                                                return false;
                                }
                    return true;
                }
                else
                    return false;
            }

        }
        /// <summary>
        /// Uses distanceto0 from CalculateDistances, and every cover must raise it by exactly one.
        /// When their flags are on, upper or lower semimodularity is accepted without running this
        /// check.
        /// </summary>
        public bool ranked
        {
            get
            {
                // returns of the lattice is ranked or not
                if ((Constants.isRankedEnabled) || (Constants.SpernerPosetEnabled))
                {
                    if (Constants.upperSemiModularEnabled)
                        if (this.uppersemimodular == true)
                            return true;
                    if (Constants.lowerSemiModularEnabled)
                        if (this.lowersemimodular == true)
                            return true;

                    foreach (Concept x in listofconcepts)
                        foreach (Concept y in listofconcepts)
                            if (this.Cover(x, y))
                                if (y.distanceto0 != (x.distanceto0 + 1))
                                    return false;
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Evaluating complemented here also rewrites uniquelycomplemented and each concept's
        /// iscomplemented.
        /// </summary>
        public bool boolean
        {
            get
            {
                // returns if the lattice is BOOLEAN or not.
                if (Constants.isABooleanLatticeEnabled)
                {
                    if (this.complemented && this.distributive)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Not gated by a flag. The largest distanceto1 is normally the bottom's value, because
        /// distances are propagated downward from the top through covers.
        /// </summary>
        public int heightoflattice
        {
            get
            {
                // returns the height of the lattice
                // the height is the number of lattice covers in the longest lattice chain
                int maxheight = 0;
                foreach (Concept x in listofconcepts)
                    if (maxheight < x.distanceto1) maxheight = x.distanceto1;
                return maxheight;

            }
        }
        /// <summary>
        /// The uniquelyrelativelycomplemented shortcut fires only if relativelycomplemented ran
        /// earlier and set that field, and only when uniquelyRelativelyComplementedEnabled is on.
        /// </summary>
        public bool distributive
        {
            get
            {
                // returns if the lattice is distributive or not
                if ((Constants.distributiveEnabled) || (Constants.isABooleanLatticeEnabled))
                {
                    if (Constants.uniquelyRelativelyComplementedEnabled)
                        if (uniquelyrelativelycomplemented == true) return true;
                    // Checks all n cubed triples, and each Meet and Join inside rescans the list.
                    foreach (Concept x in listofconcepts)
                        foreach (Concept y in listofconcepts)
                            foreach (Concept z in listofconcepts)
                                // the distribution law:
                                if (!this.Meet(x, this.Join(y, z)).Equals(this.Join(this.Meet(x, y), this.Meet(x, z))))
                                    return false;
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// modularEnabled alone is enough to run both semimodularity getters, because each one also
        /// accepts that flag.
        /// </summary>
        public bool modular
        {
            get
            {
                // returns if the lattice is modular or not
                if (Constants.modularEnabled)
                    return this.uppersemimodular && this.lowersemimodular;
                else
                    return false;
            }
        }
        /// <summary>
        /// For every pair, whenever x ^ y is covered by x, y must be covered by x V y. When x
        /// equals y the meet is x itself, and Cover of a concept by itself is false, so such pairs
        /// pass.
        /// </summary>
        public bool uppersemimodular
        {
            get
            {
                //returns if the lattice is upper semi-modular or not
                if ((Constants.upperSemiModularEnabled) || (Constants.modularEnabled))
                {
                    foreach (Concept x in listofconcepts)
                        foreach (Concept y in listofconcepts)
                            if (Cover(this.Meet(x, y), x))
                                if (!Cover(y, this.Join(x, y)))
                                    return false;
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// The dual of uppersemimodular: whenever y is covered by x V y, x ^ y must be covered by
        /// x. Pairs with x equal to y pass, because Cover of a concept by itself is false.
        /// </summary>
        public bool lowersemimodular
        {
            get
            {
                //returns if the lattice is lower semi-modular or not
                if ((Constants.lowerSemiModularEnabled) || (Constants.modularEnabled))
                {
                    foreach (Concept x in listofconcepts)
                        foreach (Concept y in listofconcepts)
                            if (Cover(y, this.Join(x, y)))
                                if (!Cover(this.Meet(x, y), x))
                                    return false;
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Every join-irreducible must cover bottom at index 0. An empty list passes with true.
        /// </summary>
        public bool atomistic
        {
            get
            {
                // returns if the lattice is atomistic or not
                if (Constants.atomisticEnabled)
                {
                    foreach (Concept x in listofconcepts)
                        if (x.isjoinirreducible)
                            if (!IsAtom(x))
                                return false;
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Every meet-irreducible must be covered by the top at the last index. An empty list
        /// passes with true.
        /// </summary>
        public bool coatomistic
        {
            get
            {
                // returns if the lattice is coatomistic or not
                if (Constants.coAtomisticEnabled)
                {
                    foreach (Concept x in listofconcepts)
                        if (x.ismeetirreducible)
                            if (!IsCoAtom(x))
                                return false;
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Relies on isjoinirreducible as set by Add. Every concept except index 0 must have
        /// exactly one lower cover; bottom is skipped because it is never join-irreducible. An
        /// empty or one-element list returns true.
        /// </summary>
        public bool chain
        {
            get
            {
                // returns if the lattice is a chain or not
                if (Constants.isAChainEnabled)
                {
                    if (listofconcepts.Count > 0)
                    {
                        // every element must be join irreducible
                        for (int i = 1; i < listofconcepts.Count; i++)
                            if (listofconcepts[i].isjoinirreducible == false)
                                return false;
                    }
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// After the singleton-prefix check, any two distinct concepts must have disjoint or nested
        /// object sets. This is tested as their intersection being empty or equal to one of the two
        /// lists, with SequenceEqual also comparing order.
        /// </summary>
        public bool hierarchy
        {
            get
            {
                // returns if the lattice is a hierarchy or not.
                if (Constants.isAHierarchyEnabled)
                {
                    // for every two concepts: the intersection of the set of objects of these concepts
                    // must be equal to this set
                    // this happens when the objects of the concepts are ORDER by inclusion property
                    if (O.Count > 1)
                    {
                        int i = 1;
                        while ((i < listofconcepts.Count) && (listofconcepts[i].objects.Count == 1))
                        {
                            if (listofconcepts[i].objects[0] != O[i - 1])
                                return false;
                            i++;
                        }
                        if (i <= O.Count)
                            return false;
                    }

                    foreach (Concept x in listofconcepts)
                        foreach (Concept y in listofconcepts)
                            if (!x.Equals(y))
                            {
                                List<string> temp = new List<string>(x.objects.Intersect(y.objects));
                                if (temp.Count != 0)
                                    if (!temp.SequenceEqual(x.objects))
                                        if (!temp.SequenceEqual(y.objects))
                                            return false;
                            }
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Checks both the meet and the join semidistributive law over all triples; each existing
        /// label sits after the test it names.
        /// </summary>
        public bool semidistributive
        {
            get
            {
                // returns if the lattice is semi-distributive or not.
                if (Constants.semiDistributiveEnabled)
                {
                    foreach (Concept x in listofconcepts)
                        foreach (Concept y in listofconcepts)
                            foreach (Concept z in listofconcepts)
                            {
                                // Example: if x ^ y and x ^ z are both bottom, then x ^ (y V z)
                                // must also be bottom.
                                if (this.Meet(x, y).Equals(this.Meet(x, z)))
                                    if (!this.Meet(x, y).Equals(this.Meet(x, this.Join(y, z))))
                                        return false;
                                // the infimum distribution law
                                if (this.Join(x, y).Equals(this.Join(x, z)))
                                    if (!this.Join(x, y).Equals(this.Join(x, this.Meet(y, z))))
                                        return false;
                                // the supremum distribution law
                            }
                    return true;
                }
                else
                    return false;
            }
        }  
        /// <summary>
        /// Each concept must have a single greatest concept whose meet with it is bottom at index
        /// 0; ConceptIsPseudoComplemented decides this per concept.
        /// </summary>
        public bool pseudocomplemented
        {
            get
            {
                // returns if the lattice is pseudo-complemented or not
                if (Constants.pseudoComplementedEnabled)
                {
                    foreach (Concept x in listofconcepts)
                        if (ConceptIsPseudoComplemented(x) == false)
                            return false;
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Sets uniquelycomplemented to true first, then clears it when a concept has no complement
        /// or more than one. The loop stops at the first concept without a complement, so later
        /// concepts keep their earlier iscomplemented values.
        /// </summary>
        public bool complemented
        {
            get
            {
                // returns if the lattice is complemented or not
                if ((Constants.complementedEnabled) || (Constants.uniquelyComplementedEnabled) || (Constants.isABooleanLatticeEnabled))
                {
                    uniquelycomplemented = true;
                    foreach (Concept x in listofconcepts)
                    {
                        bool unique = false;
                        ConceptIsComplemented(x, ref unique);
                        if (x.iscomplemented == false)
                            return uniquelycomplemented = false;
                        if (unique == false)
                            uniquelycomplemented = false;
                    }
                    return true;
                }
                else
                    return false;

            }
        }
        /// <summary>
        /// For every strict pair u &lt; v and each c in the interval [u, v], some x in the same
        /// interval must have c V x = v and c ^ x = u. Whether every c had exactly one such x is
        /// stored only on success; the first failure clears the stored flag instead.
        /// </summary>
        public bool relativelycomplemented
        {
            get
            {
                // returns if the lattice is relatively complemented or not.
                if ((Constants.relativelyComplementedEnabled) || (Constants.uniquelyRelativelyComplementedEnabled))
                {
                    // unique collects the per-element unique_temp results, and unique_temp is
                    // reset to true before every call.
                    bool unique = true;
                    bool unique_temp;
                    bool found;
                    foreach (Concept u in this.listofconcepts)
                        foreach (Concept v in this.listofconcepts)
                            if (IncludeStrict(u, v))
                                foreach (Concept c in this.listofconcepts.Where(x => Include(u, x) && Include(x, v)))
                                {
                                    unique_temp = true;
                                    found = IsRelativelyComplemented(c, u, v, ref unique_temp);
                                    if (found == false)
                                    {
                                        this.uniquelyrelativelycomplemented = false;
                                        return false;
                                    }
                                    if (unique_temp == false)
                                        unique = false;
                                }
                    this.uniquelyrelativelycomplemented = unique;
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// A true relativelycomplemented result is returned directly. Otherwise each interval
        /// [bottom, v] with v other than bottom is checked element by element. An empty list
        /// returns false.
        /// </summary>
        public bool sectionallycomplemented
        {
            get
            {
                // returns if the lattice is sectionally complemented or not
                if (Constants.sectionallyComplementedEnabled)
                {
                    if (Constants.relativelyComplementedEnabled)
                        if (relativelycomplemented == true) return true;
                    if (listofconcepts.Count > 0)
                    {
                        bool unique_temp;
                        bool found;
                        foreach (Concept v in this.listofconcepts)
                            if (!this.listofconcepts[0].Equals(v))
                                foreach (Concept c in this.listofconcepts.Where(x => Include(x, v)))
                                {
                                    unique_temp = true;
                                    found = IsRelativelyComplemented(c, this.listofconcepts[0], v, ref unique_temp);
                                    if (found == false)
                                        return false;
                                }
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// A concept equal by Equals to one already present is ignored, leaving all derived data
        /// unchanged. Otherwise the whole lattice is re-sorted and every derived value is
        /// recomputed, so building n concepts repeats this work n times.
        /// </summary>
        public void Add(Concept x)
        {
            bool treat = true;
            foreach (Concept i in listofconcepts)
                if (i.Equals(x))
                    treat = false;
            if (treat)
            {
                listofconcepts.Add(x);
                SortConceptLattice();
                listofmeet.Clear();
                listofjoin.Clear();
                // Irreducibility is recomputed for every concept because a new concept can change
                // covers elsewhere. The order of listofjoin and listofmeet follows listofconcepts.
                foreach (Concept c in listofconcepts)
                {
                    c.isjoinirreducible = this.IsJoinIrreducible(c);
                    if (c.isjoinirreducible == true)
                        if (!(listofjoin.Contains(c)))
                            listofjoin.Add(c);
                    c.ismeetirreducible = this.IsMeetIrreducible(c);
                    if (c.ismeetirreducible == true)
                        if (!(listofmeet.Contains(c)))
                            listofmeet.Add(c);
                    if (Constants.neutralElementsEnabled)
                        c.isneutral = this.IsNeutralElement(c);
                    if (Constants.standardElementsEnabled)
                        c.isstandard = this.IsStandardElement(c);
                    if (Constants.distributivePointsEnabled)
                        c.isdistributive = this.IsDistributiveElement(c);
                    if (Constants.articulationPointsEnabled)
                        c.isarticulationpoint = this.IsArticulationPoint(c);
                    if (Constants.joinPrimeEnabled)
                        c.isjoinprime = this.IsJoinPrime(c);
                    if (Constants.meetPrimeEnabled)
                        c.ismeetprime = this.IsMeetPrime(c);
                }
                // Distances must come first: calculateCoordinates reads distanceto0, distanceto1,
                // numberofparents and listofparentsindex, which CalculateDistances fills.
                this.CalculateDistances();
                this.calculateCoordinates();
            }
        }
        /// <summary>
        /// Empties all three lists and resets both uniqueness fields. Any exception from clearing
        /// is swallowed, and flags stored on the concepts are left untouched.
        /// </summary>
        public void Clear()
        {
            uniquelycomplemented = uniquelyrelativelycomplemented = false;
            try
            {
                if (listofconcepts.Count > 0)
                {
                    listofconcepts.Clear();
                    listofjoin.Clear();
                    listofmeet.Clear();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the top concept's own list instance, not a copy, so changes through it alter the
        /// top. An empty lattice yields a new empty list.
        /// </summary>
        public List<string> O
        {
            get
            {
                // returns the ObjectSet of the lattice
                List<string> temp = new List<string>();
                if (listofconcepts.Count > 0)
                    temp = listofconcepts[listofconcepts.Count - 1].objects;
                return temp;
            }
        }
        /// <summary>
        /// Returns the bottom concept's own attribute list instance, not a copy. An empty lattice
        /// yields a new empty list.
        /// </summary>
        public List<string> A
        {
            get
            {
                // returns the AttributeSet of the lattice
                List<string> temp = new List<string>();
                if (listofconcepts.Count > 0)
                    temp = listofconcepts[0].attributes;
                return temp;
            }
        }
        /// <summary>
        /// An exchange sort that swaps field contents between the Concept objects instead of moving
        /// list entries, so each list slot keeps its instance. Fields not swapped here, such as the
        /// parent and child index lists, counts, isjoinprime and ismeetprime, stay with the slot.
        /// Any exception ends the sort silently.
        /// </summary>
        private void SortConceptLattice()
        {
            try
            {
                for (int i = 0; i < listofconcepts.Count; i++)
                    for (int j = i + 1; j < listofconcepts.Count; j++)
                    {
                        bool swaptime = false;
                        // Swaps when the earlier concept has more objects, or the same count and
                        // at least one position where its object string compares greater. Object
                        // counts therefore end up ascending.
                        if (listofconcepts[i].objects.Count > listofconcepts[j].objects.Count)
                            swaptime = true;
                        else
                            if (listofconcepts[i].objects.Count == listofconcepts[j].objects.Count)
                            {
                                for (int k = 0; k < listofconcepts[i].objects.Count; k++)
                                    if (listofconcepts[i].objects[k].CompareTo(listofconcepts[j].objects[k]) > 0)
                                        swaptime = true;
                            }
                        if (swaptime)
                        {
                            HelperFunctions.swap(ref listofconcepts[i].x, ref listofconcepts[j].x);
                            HelperFunctions.swap(ref listofconcepts[i].y, ref listofconcepts[j].y);
                            HelperFunctions.swap(ref listofconcepts[i].z, ref listofconcepts[j].z);
                            HelperFunctions.swap(ref listofconcepts[i].distanceto0, ref listofconcepts[j].distanceto0);
                            HelperFunctions.swap(ref listofconcepts[i].distanceto1, ref listofconcepts[j].distanceto1);
                            HelperFunctions.swap(ref listofconcepts[i].isarticulationpoint, ref listofconcepts[j].isarticulationpoint);
                            HelperFunctions.swap(ref listofconcepts[i].iscomplemented, ref listofconcepts[j].iscomplemented);
                            HelperFunctions.swap(ref listofconcepts[i].isdistributive, ref listofconcepts[j].isdistributive);
                            HelperFunctions.swap(ref listofconcepts[i].isjoinirreducible, ref listofconcepts[j].isjoinirreducible);
                            HelperFunctions.swap(ref listofconcepts[i].ismeetirreducible, ref listofconcepts[j].ismeetirreducible);
                            HelperFunctions.swap(ref listofconcepts[i].isneutral, ref listofconcepts[j].isneutral);
                            HelperFunctions.swap(ref listofconcepts[i].isstandard, ref listofconcepts[j].isstandard);
                            HelperFunctions.swap(ref listofconcepts[i].objects, ref listofconcepts[j].objects);
                            HelperFunctions.swap(ref listofconcepts[i].attributes, ref listofconcepts[j].attributes);
                        }
                    }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Scans from the top downward and overwrites temp on every upper bound, so the
        /// lowest-index upper bound, the one with the fewest objects, survives. Example: for the
        /// list [bottom, {1}, {1,2}], Join(bottom, {1}) meets {1,2} first, then {1}, and returns
        /// {1}.
        /// </summary>
        public Concept Join(Concept a, Concept b)
        {
            // returns the concept that is the least upper bound of concepts 'a' and 'b'
            Concept temp = listofconcepts[listofconcepts.Count - 1];
            for (int i = listofconcepts.Count - 1; i >= 0; i--)
                if (Include(a, listofconcepts[i]))
                    if (Include(b, listofconcepts[i]))
                        temp = listofconcepts[i];
            return temp;
        }
        /// <summary>
        /// Scans upward and keeps the last lower bound found, the one with the most objects. The
        /// starting value, top, is returned only when nothing qualifies. Example: for [bottom, {1},
        /// {1,2}], Meet({1}, {1,2}) returns {1}.
        /// </summary>
        public Concept Meet(Concept a, Concept b)
        {
            // returns the concept that is the greatest lower bound of concepts 'a' and 'b'
            Concept temp = listofconcepts[listofconcepts.Count - 1];
            for (int i = 0; i < listofconcepts.Count; i++)
                if (Include(listofconcepts[i], a))
                    if (Include(listofconcepts[i], b))
                        temp = listofconcepts[i];
            return temp;
        }
        /// <summary>
        /// A concept whose first object equals Constants.empty counts as included in everything.
        /// Otherwise every object of a must appear in b by string Equals, costing |a| times |b|
        /// comparisons. The empty test reads objects[0], so a's list must hold at least one entry.
        /// </summary>
        public bool Include(Concept a, Concept b)
        {
            // returns true if the set of objects of concept 'a' is included in the set of objects of concept 'b'
            if (a.objects != null) if (a.objects[0] == Constants.empty) return true;
            foreach (string xa in a.objects)
            {
                bool temp = false;
                foreach (string xb in b.objects)
                    if (xa.Equals(xb))
                        temp = true;
                if (temp == false)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Strictness is decided by Equals on the concepts, not by comparing object sets.
        /// </summary>
        public bool IncludeStrict(Concept a, Concept b)
        {
            // returns true if the set of objects of concept 'a' is STRICTLY included in the set of objects of concept 'b'
            if (a.Equals(b))
                return false; // they are the same object, so they don't respect strict inclusion
            else
                return this.Include(a, b);
        }
        /// <summary>
        /// A concept whose first object is Constants.empty is never covered by anything, though it
        /// can be the lower end of a cover. The result is true only when a differs from b, a is
        /// included in b, and no third concept lies between them.
        /// </summary>
        public bool Cover(Concept a, Concept b)
        {
            // returns true if 'a' is a covered by 'b'.
            // this means that, there is an edge connceting 'a' and 'b' in the drawing of the lattice
            if (b.objects != null) if (b.objects[0] == Constants.empty) return false;
            bool found = false;
            if (!a.Equals(b))
                if ((this.Include(a, b)) || (a.objects[0] == Constants.empty ) )
                {
                    found = true;
                    foreach (Concept c in this.listofconcepts)
                        if (!a.Equals(c))
                            if (!b.Equals(c))
                                if (this.Include(a, c))
                                    if (this.Include(c, b))
                                        return false;
                }
            return found;
        }
        /// <summary>
        /// If either side is the Constants.empty concept, the other side's own list is returned,
        /// not a new one. Otherwise b's objects come first, new objects from a are appended, and
        /// the result is sorted by HelperFunctions.SortList.
        /// </summary>
        public List<string> UnionConcept(Concept a, Concept b)
        {
            // returns the sorted union of the objects of concepts 'a' and 'b'
            if (a.objects[0] == Constants.empty) return b.objects;
            if (b.objects[0] == Constants.empty) return a.objects;
            List<string> temp = new List<string>();
            foreach (string y in b.objects)
                temp.Add(y);
            foreach (string x in a.objects)
                if (!temp.Contains(x))
                    temp.Add(x);
            HelperFunctions.SortList(ref temp);
            return temp;
        }
        /// <summary>
        /// Because the list is ordered by object count, the first concept containing X has the
        /// fewest objects among those that do. With no match the top is returned. If X starts with
        /// Constants.empty, Include accepts index 0 at once and bottom is returned.
        /// </summary>
        public Concept ClosurebyObjects(List<string> X)
        {
            // Let X be a subset of objects of this lattice.
            // The 'ClosurebyObjects' function returns the BEST concept whose objects includes X

            // closure of X is the smallest concept in the lattice that includes X
            Concept x = new Concept();
            x.objects = X;

            foreach (Concept g in listofconcepts)
                if (Include(x, g))
                    return g;

            return listofconcepts[listofconcepts.Count - 1];
        }
        /// <summary>
        /// Scans from the top down to index 1 and returns the first concept for which
        /// HelperFunctions.includeList(X, its attributes) holds. Index 0 is never tested and serves
        /// only as the fallback.
        /// </summary>
        public Concept ClosurebyAttributes(List<string> X)
        {
            // Let X be a subset of attributes of this lattice.
            // The 'ClosurebyAttributes' function returns the BEST concept whose attributes includes X
            for (int i = (listofconcepts.Count - 1); i > 0; i--)
                if (HelperFunctions.includeList(X, listofconcepts[i].attributes))
                    return listofconcepts[i];
            return listofconcepts[0];
        }
        /// <summary>
        /// Rows follow listofjoin and columns follow listofmeet. A cell that is neither included
        /// nor arrowed stays null, and the arrow tests may run twice per cell.
        /// </summary>
        public string[,] Context
        {
            // To construct a lattice from a context:
            // The object concepts are the set of join-irreducible elements
            // The attribute concepts are the set of meet-irreducible elements
            // Object #i has Attribute #j if and only if
            // (i) join-irreducible element #i is included in meet-irreducible element #j
            // (ii) join-irreducible element #i is an up-arrow element of meet-irreducible element #j
            // (iii) join-irreducible element #i is a down-arrow element of meet-irreducible element #j
            get
            {
                int objectsize = listofjoin.Count;
                int attributesize = listofmeet.Count;
                string[,] context = new string[objectsize, attributesize];
                for (int i = 0; i < objectsize; i++)
                {
                    for (int j = 0; j < attributesize; j++)
                        if (this.Include(listofjoin[i], listofmeet[j]))
                            context[i, j] = Constants.Yes;
                        else
                            if ((this.IsUpArrow(listofjoin[i], listofmeet[j])) && (this.IsDownArrow(listofjoin[i], listofmeet[j])))
                                context[i, j] = Constants.UpDownArrow;
                            else
                                if (this.IsUpArrow(listofjoin[i], listofmeet[j]))
                                    context[i, j] = Constants.UpArrow;
                                else
                                    if (this.IsDownArrow(listofjoin[i], listofmeet[j]))
                                        context[i, j] = Constants.DownArrow;
                }
                return context;
            }
        }


        /// <summary>
        /// True when some concept x contains neither a nor b, yet a is included in b V x. Both
        /// arguments must be join-irreducible.
        /// </summary>
        private bool delta(Concept a, Concept b)
        {
            // verify if a and b follow the delta criterion
            // a delta-lattice is obtained by a context where there are a 'free space'
            // the lattice formed by this context is rotated (upside-down), 
            // and the join-irreducible objects are on the right side 
            // and the meet-irreducible attributes are on the left side
            // the delta-lattice consists in placing these 'free spaces' in a very specific way
            if (a.isjoinirreducible == false)
                return false;
            if (b.isjoinirreducible == false)
                return false;
            foreach (Concept x in this.listofconcepts)
                if (!Include(a, x))
                    if (!Include(b, x))
                        if (Include(a, this.Join(b, x)))
                            return true;
            return false;

        }
        /// <summary>
        /// Like Cover, except that only concepts in left can lie between a and b; a and b
        /// themselves need not belong to left.
        /// </summary>
        private bool CoverAmong(Concept a, Concept b, List<Concept> left)
        {
            // returns true if 'a' is covered by 'b' among the concepts of 'left'
            if (!IncludeStrict(a, b))
                return false;
            foreach (Concept c in left)
                if (IncludeStrict(a, c) && IncludeStrict(c, b))
                    return false;
            return true;
        }
        /// <summary>
        /// Pairs with a equal to b are skipped. Because bottom with the Constants.empty marker is
        /// included in every concept, bottom never fails this test.
        /// </summary>
        private bool IsJoinPrime(Concept x)
        {
            // check if x is joinprime
            // if for some concepts Y and Z
            // X included in ( Y V Z ), and
            // X not included in Y and 
            // X not included in Z
            // then the concept X is not join-prime
            foreach (Concept a in this.listofconcepts)
                foreach (Concept b in this.listofconcepts)
                    if (!a.Equals(b))
                        if (this.Include(x, this.Join(a, b)))
                            if (!this.Include(x,a))
                                if (!this.Include(x,b))
                                    return false;
            return true;

        }
        /// <summary>
        /// Dual of IsJoinPrime. The top contains every concept, so it never fails this test.
        /// </summary>
        private bool IsMeetPrime(Concept x)
        {
            // check if x is meetprime
            // if for some concepts Y and Z
            // ( Y ^ Z ) included in X, and
            // Y is not included in X and 
            // Z is not included in X
            // then the concept X is not meet-prime
            foreach (Concept a in this.listofconcepts)
                foreach (Concept b in this.listofconcepts)
                    if (!a.Equals(b))
                        if (this.Include(this.Meet(a, b), x) == true)
                            if (this.Include(a,x) == false)
                                if (this.Include(b,x) == false)
                                    return false;
            return true;
        }

        /// <summary>
        /// Candidates are all y whose meet with a is bottom at index 0. maximo climbs through the
        /// candidates in list order whenever the next one contains it. Then every candidate must
        /// lie below maximo, or there is no single greatest one. Example: in a diamond with atoms
        /// {1} and {2}, the candidates for {1} are bottom and {2}. maximo becomes {2}, both lie
        /// below it, and {1} passes.
        /// </summary>
        private bool ConceptIsPseudoComplemented(Concept a)
        {
            // The pseudocomplement can be defined in an arbitrary lattice.
            // It is the greatest element whose meet with the given element is zero
            // A lattice is said to be pseudocomplemented if every concept of the lattice admits a pseudocomplement.

            // An order-theoretical operation, called "pseudo complementation" 
            // which can be considered as the order-theoretical counterpart of logical negation. 
            // Contrary to the usual notion of complement, however, the pseudo complement of a formal concept 
            // does not need to be unique and may non-existent.
            List<Concept> candidatesforpseudocomplement = new List<Concept>();
            foreach (Concept y in this.listofconcepts)
                if (this.Meet(a, y).Equals(this.listofconcepts[0]))
                    candidatesforpseudocomplement.Add(y);
            Concept maximo = this.listofconcepts[0];
            foreach (Concept y in candidatesforpseudocomplement)
                if (Include(maximo, y))
                    maximo = y;
            // then, I must verify every candidate against the maximo
            foreach (Concept y in candidatesforpseudocomplement)
                if (Include(y, maximo) == false)
                    return false;
            return true;
        }
        /// <summary>
        /// Counts concepts x in [u, v] with x V a = v and x ^ a = u. Returns whether one exists,
        /// and clears unique on the second match; the caller initialises unique to true.
        /// </summary>
        private bool IsRelativelyComplemented(Concept a, Concept u, Concept v, ref bool unique)
        {
            bool found = false;
            foreach (Concept x in this.listofconcepts)
                if (Include(u, x))
                    if (Include(x, v))
                        if ((this.Join(x, a)).Equals(v))
                            if ((this.Meet(x, a)).Equals(u))
                            {
                                if (found == true)
                                {
                                    unique = false;
                                    break;
                                }
                                else
                                    found = true;
                            }
            return found;

        }
        /// <summary>
        /// A complement x has a V x equal to top (last index) and a ^ x equal to bottom (index 0).
        /// The result goes to a.iscomplemented. unique stays true when none is found, so callers
        /// read iscomplemented before unique.
        /// </summary>
        private void  ConceptIsComplemented(Concept a, ref bool unique)
        {
            bool found = false;
            unique = true;
            foreach (Concept x in this.listofconcepts)
                if (this.Join(a, x).Equals(this.listofconcepts[this.listofconcepts.Count - 1]))
                    if (this.Meet(a, x).Equals(this.listofconcepts[0]))
                    {
                        if (found == true)
                        {
                            unique = false;
                            break;
                        }
                        else
                            found = true;
                    }
            a.iscomplemented = found;
        }

        /// <summary>
        /// j up-arrow m holds when j is not below m but lies below every concept strictly above m.
        /// Context is its only user in this class.
        /// </summary>
        private bool IsUpArrow(Concept j, Concept m)
        {
            if (Include(j, m))
                return false;
            foreach (Concept x in listofconcepts)
                if (this.IncludeStrict(m, x))
                    if (!this.Include(j, x))
                        return false;
            return true;
        }
        /// <summary>
        /// j down-arrow m holds when j is not below m but every concept strictly below j lies below
        /// m.
        /// </summary>
        public bool IsDownArrow(Concept j, Concept m)
        {
            if (Include(j, m))
                return false;
            foreach (Concept x in listofconcepts)
                if (this.IncludeStrict(x, j))
                    if (!this.Include(x, m))
                        return false;
            return true;
        }
        /// <summary>
        /// Bottom and top are excluded. Any other concept comparable with every concept is
        /// reported, and every maximal chain must then pass through it.
        /// </summary>
        private bool IsArticulationPoint(Concept a)
        {
            // check if a is an articulation point
            if (a.Equals(listofconcepts[0]))
                return false;
            if (a.Equals(listofconcepts[listofconcepts.Count - 1]))
                return false;
            // the articulation point removes the lower semilattice [bottom, a)
            // from the upper semilattice (a, top]
            foreach (Concept x in this.listofconcepts)
                if (!a.Equals(x))
                    if (!Include(a, x))
                        if (!Include(x, a))
                            return false;
            return true;
        }
        /// <summary>
        /// Checks a V (x ^ y) = (a V x) ^ (a V y) over all pairs without stopping early. Both sides
        /// are entries of listofconcepts returned by Join and Meet, and they are compared with !=.
        /// </summary>
        private bool IsDistributiveElement(Concept a)
        {
            bool found = true;
            foreach (Concept x in this.listofconcepts)
                foreach (Concept y in this.listofconcepts)
                    if (this.Join(a, this.Meet(x, y)) != this.Meet(this.Join(a, x), this.Join(a, y)))
                        // the distributivity law
                        found = false;
            return found;
        }
        /// <summary>
        /// Checks x ^ (a V y) = (x ^ a) V (x ^ y) over all pairs without stopping early, comparing
        /// the returned entries with !=.
        /// </summary>
        private bool IsStandardElement(Concept a)
        {
            bool found = true;
            foreach (Concept x in this.listofconcepts)
                foreach (Concept y in this.listofconcepts)
                    if (this.Meet(x, (this.Join(a, y))) != this.Join(this.Meet(x, a), this.Meet(x, y)))
                        found = false;
            return found;
        }
        /// <summary>
        /// Checks that (a ^ x) V (x ^ y) V (y ^ a) equals (a V x) ^ (x V y) ^ (y V a) for every
        /// pair x, y, without stopping early.
        /// </summary>
        private bool IsNeutralElement(Concept a)
        {
            bool found = true;
            foreach (Concept x in this.listofconcepts)
                foreach (Concept y in this.listofconcepts)
                    if ((this.Join(this.Join(this.Meet(a, x), this.Meet(x, y)) , this.Meet(y, a)) != this.Meet(this.Meet(this.Join(a, x), this.Join(x, y)), this.Join(y, a))))
                        found = false;
            return found;
        }

        /// <summary>
        /// Requires isjoinirreducible to be set already, as Add does before atomistic can use it.
        /// </summary>
        private bool IsAtom(Concept a)
        {
            // check if 'a' is an atom
            // An atom is a join-irreducible element that only covers bottom of the lattice
            if (a.isjoinirreducible)
                if (this.Cover(this.listofconcepts[0], a))
                    return true;
            return false;
        }

        /// <summary>
        /// Requires ismeetirreducible to be set already, as Add does before coatomistic can use it.
        /// </summary>
        private bool IsCoAtom(Concept a)
        {
            // check if 'a' is a coatom
            // A coatom is a meet-irreducible element that only top covers of the lattice
            if (a.ismeetirreducible)
                if (this.Cover(a, this.listofconcepts[this.listofconcepts.Count - 1]))
                    return true;
            return false;
        }

        /// <summary>
        /// Example: in [bottom, {1}, {1,2}], {1,2} covers only {1}, so it is join-irreducible; in a
        /// diamond the top covers two atoms and is not. Each Cover call rescans the list.
        /// </summary>
        private bool IsJoinIrreducible(Concept a)
        {
            // check if 'a' is join-irreducible
            // an element is join-irreducible if it is not the bottom, and
            // it covers only one element
            if (a.Equals(listofconcepts[0]))
                return false;
            int count = 0;
            foreach (Concept x in listofconcepts)
                if (this.Cover(x, a))
                    count++;
            if (count == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Counts upper covers; exactly one makes the concept meet-irreducible. The top at the last
        /// index is excluded first.
        /// </summary>
        private bool IsMeetIrreducible(Concept a)
        {
            // check if 'a' is meet-irreducible
            // an element is meet-irreducible if it is not the top, and
            // only one element covers it
            if (a.Equals(listofconcepts[listofconcepts.Count - 1]))
                return false;
            int count = 0;
            foreach (Concept x in listofconcepts)
                if (this.Cover(a, x))
                    count++;
            if (count == 1)
                return true;
            else
                return false;

        }
        /// <summary>
        /// Each call adds another Paint subscription with +=. Drawing happens on later Paint
        /// events, using listofconcepts as it stands at that time.
        /// </summary>
        public void DisplayLattice(PictureBox Pict)
        {
            // draw graph vertices and edges
            Pict.Image = null;
            Pict.Paint += new PaintEventHandler(drawNode);
        }

        /// <summary>
        /// Draws the concept image at each node's (x, y), then a line from a point offset (5, 2)
        /// into that image to the same offset on each parent. A first parent index of -1 is the
        /// no-parent marker. A new Bitmap and Pen are created on every paint.
        /// </summary>
        private void drawNode(object sender, PaintEventArgs e)
        {
            Bitmap Nod = new Bitmap(Properties.Resources.concept);
            Pen P = new Pen(Brushes.DeepSkyBlue);
            // draw graph
            for (int x = 0; x < listofconcepts.Count; x++)
            {
                Point point = new Point(listofconcepts[x].x, listofconcepts[x].y);
                e.Graphics.DrawImage(Nod, point);
                point = new Point(listofconcepts[x].x + 5, listofconcepts[x].y + 2);
                for (int y = 0; y < listofconcepts[x].listofparentsindex.Count; y++)
                {
                    if (listofconcepts[x].listofparentsindex[0] != -1)
                    {
                        Point point2 = new Point(listofconcepts[listofconcepts[x].listofparentsindex[y]].x + 5, listofconcepts[listofconcepts[x].listofparentsindex[y]].y + 2);
                        e.Graphics.DrawLine(P, point, point2);
                    }

                }

            }
        }
        /// <summary>
        /// Relies on the sort: in a concept lattice distinct concepts have distinct object sets, so
        /// an upper cover has more objects and a higher index. Scanning i upward thus finalises
        /// distanceto0 of i before passing it to its covers, and the downward scan does the same
        /// for distanceto1.
        /// </summary>
        private void CalculateDistances()
        {
            // calculate the distance from bottom and distance from top to each node (they are used to locate nodes in the final drawing)
            if (listofconcepts.Count != 0)
            {
                foreach (Concept x in this.listofconcepts)
                    x.numberofchildren = x.numberofparents = x.numberofsiblings = 0;
                // calculate distance from bottom
                listofconcepts[0].distanceto0 = 0;
                for (int i = 0; i < listofconcepts.Count; i++)
                {
                    listofconcepts[i].listofparentsindex = new List<int>();
                    for (int j = i + 1; j < listofconcepts.Count; j++)
                        if (Cover(listofconcepts[i], listofconcepts[j]))
                        {
                            // Keeps the larger of j's current value and i's plus one, so the
                            // longest route from bottom wins. Example: for the chain bottom, {1},
                            // {1,2} the values become 0, 1 and 2.
                            if (listofconcepts[j].distanceto0 < (listofconcepts[i].distanceto0 + 1))
                                listofconcepts[j].distanceto0 = (listofconcepts[i].distanceto0 + 1);
                            listofconcepts[i].numberofparents++;
                            listofconcepts[j].numberofchildren++;
                            listofconcepts[i].listofparentsindex.Add(j);
                            listofconcepts[j].listofchildrenindex.Add(i);
                        }
                    // -1 marks a concept with no parents, so the list is never empty; drawNode
                    // tests this marker.
                    if (listofconcepts[i].listofparentsindex.Count == 0)
                        listofconcepts[i].listofparentsindex.Add(-1);
                    if (listofconcepts[i].listofchildrenindex.Count == 0)
                        listofconcepts[i].listofchildrenindex.Add(-1);
                }
                // calculate distance from top
                listofconcepts[listofconcepts.Count - 1].distanceto1 = 0;
                for (int i = listofconcepts.Count - 1; i >= 0; i--)
                    for (int j = i - 1; j >= 0 ; j--)
                        if (Cover(listofconcepts[j], listofconcepts[i]))
                            if (listofconcepts[j].distanceto1 < (listofconcepts[i].distanceto1 + 1))
                                listofconcepts[j].distanceto1 = (listofconcepts[i].distanceto1 + 1);
                // Siblings are other concepts with both the same distance to bottom and the same
                // distance to top.
                if (listofconcepts.Count > 1)
                {
                    foreach (Concept x in this.listofconcepts)
                        foreach (Concept y in this.listofconcepts)
                            if (!x.Equals(y))
                                if (x.distanceto0 == y.distanceto0)
                                    if(x.distanceto1 == y.distanceto1)
                                        x.numberofsiblings++;
                }
            }
        }
        /// <summary>
        /// Converts degrees to radians with pi rounded to 3.14159 and returns the horizontal offset
        /// y times tan(theta). Example: theta = -35 and y = 100 give about -70.
        /// </summary>
        private double getx(double theta, double y)
        {
            // calculate x position of a node
            theta = (theta * 3.14159) / 180.0;
            return y * Math.Tan(theta);
        }
        /// <summary>
        /// The vertical position comes from the share of the node's chain length that lies above
        /// it. Horizontal positions are pushed upward from the bottom: each concept fans its
        /// parents out between -35 and 35 degrees, and a parent reached from several children
        /// averages their proposals.
        /// </summary>
        private void calculateCoordinates()
        {
            // define coordinates for each node of the lattice (before drawing)
            if (listofconcepts.Count != 0)
            {
                if (listofconcepts.Count == 1)
                {
                    listofconcepts[0].y = Form1.maxY / 2;
                    listofconcepts[0].x = Form1.maxX / 2;
                }
                else if (listofconcepts.Count == 2)
                {
                    listofconcepts[0].y = ((2 * Form1.maxY) / 3);
                    listofconcepts[1].y = Form1.maxY / 3;
                    listofconcepts[0].x = Form1.maxX / 2;
                    listofconcepts[1].x = Form1.maxX / 2;
                }
                else
                {

                    for (int i = 0; i < listofconcepts.Count; i++)
                    {
                        int val = 1;
                        if ((listofconcepts[i].distanceto0 + listofconcepts[i].distanceto1) != 0)
                            val = listofconcepts[i].distanceto0 + listofconcepts[i].distanceto1;
                        // Example with Form1.maxY = 430: the top (distanceto1 = 0) gets y = 10,
                        // the bottom gets 410, and a node with distanceto0 = 1 and distanceto1 = 2
                        // gets 800 / 3 + 10 = 276 in integer arithmetic. val stays 1 when both
                        // distances are 0, which avoids division by zero.
                        listofconcepts[i].y = ((Form1.maxY - 30) * listofconcepts[i].distanceto1) / val + 10;
                    }

                    for (int i = 0; i < listofconcepts.Count; i++)
                        listofconcepts[i].x = 0;
                    listofconcepts[0].x = Form1.maxX / 2;

                    int min_c = 70; // 70 pixels is the minimal distance between sibling concepts
                    // counter[p] counts the child proposals summed into p.x. cc[p] holds the
                    // largest parent count among the children that have set p; it starts at -1, so
                    // the first child always wins.
                    int[] counter = new int[listofconcepts.Count];
                    int[] cc = new int[listofconcepts.Count];
                    for (int i = 0; i < listofconcepts.Count; i++)
                    {
                        cc[i] = -1;
                        counter[i] = 0;
                    }
                    counter[0] = 1;

                    for (int i = 0; i < listofconcepts.Count - 1; i++)
                    {
                        // ini is -35 through integer division of 70 by 2 and then grows by delta
                        // for each parent. A single parent gets angle 0, which also avoids
                        // dividing by zero. Example: three parents get angles -35, 0 and 35; with
                        // a y gap of 100 their proposals are x - 70, x and x + 70.
                        double ini = -(min_c / 2);
                        double delta = 0;
                        if (listofconcepts[i].numberofparents == 1)
                            ini = 0;
                        else
                            delta = ((float)min_c / (listofconcepts[i].numberofparents - 1));

                        // Children have lower indices, so by the time i is reached all of them
                        // have added to x[i], and dividing by counter averages their proposals.
                        // Bottom has counter 1 and keeps the centre.
                        if (counter[i] != 0)
                            listofconcepts[i].x = listofconcepts[i].x / counter[i];

                        for (int j = 0; j < listofconcepts[i].numberofparents; j++)
                        {
                            // Only the children with the most parents decide a parent's position.
                            // An equal count adds another proposal, a larger count discards the
                            // earlier ones and restarts the sum, and a smaller count is ignored.
                            if (listofconcepts[i].numberofparents == cc[listofconcepts[i].listofparentsindex[j]])
                            {
                                counter[listofconcepts[i].listofparentsindex[j]]++;
                                listofconcepts[listofconcepts[i].listofparentsindex[j]].x = listofconcepts[listofconcepts[i].listofparentsindex[j]].x + (int)getx(ini, listofconcepts[i].y - listofconcepts[listofconcepts[i].listofparentsindex[j]].y) + listofconcepts[i].x;
                            }
                            else
                                if (listofconcepts[i].numberofparents > cc[listofconcepts[i].listofparentsindex[j]])
                                {
                                    cc[listofconcepts[i].listofparentsindex[j]] = listofconcepts[i].numberofparents;
                                    listofconcepts[listofconcepts[i].listofparentsindex[j]].x =  (int)getx(ini, listofconcepts[i].y - listofconcepts[listofconcepts[i].listofparentsindex[j]].y) + listofconcepts[i].x;
                                    counter[listofconcepts[i].listofparentsindex[j]] = 1;
                                }
                            ini += delta;

                        }
                    }
                    // The top is outside the loop above, so its summed proposals are divided here
                    // by numberofchildren when that is nonzero.
                    if (listofconcepts[listofconcepts.Count - 1].numberofchildren != 0)
                        listofconcepts[listofconcepts.Count - 1].x = listofconcepts[listofconcepts.Count - 1].x / listofconcepts[listofconcepts.Count - 1].numberofchildren;
                }
            }
        }
    }
}
