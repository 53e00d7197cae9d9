/*
 * Holds the settings shared by the lattice display: the marker strings for the relation matrix,
 * the counts of lattice and element properties, flags that switch each property computation on or
 * off, arrow symbols, a table font, and the label and tooltip arrays for the lattice properties.
 * Every member is either const or static, so the values are read through the class name and there
 * is one copy for the whole program. The flags are public and writable and all start as true. The
 * label and tooltip arrays are both sized by NumberLatticeProperties (23), so C# rejects the
 * initializers if their entry counts drift from that value, and entry i in one array describes the
 * same property as entry i in the other.
 */
using System.Drawing;

namespace LatticeCryptomorphisms
{
    /// <summary>
    /// Has no instance members, so nothing in it depends on creating an object of this class.
    /// </summary>
    class Constants
    {
        // String displayed in the matrix relation when there is no relation
        public const string empty = "@";
        // String displayed in the matrix relation when there is a relation
        public const string Yes = "X";

        // Number of Lattice Properties
        public const int NumberLatticeProperties = 23;
        // Number of element properties
        public const int NumberElementsProperties = 6;

        // Compute properties by default means all properties need to be computed 
        public static bool isRankedEnabled = true; 
        /// <summary>
        /// Counting isRankedEnabled, these 23 flags follow the order of labelLatticeProperties
        /// one-to-one: the first is Ranked, this one is Upper Semi-Modular, and the last is Sperner
        /// poset.
        /// </summary>
        public static bool upperSemiModularEnabled = true; 
        public static bool lowerSemiModularEnabled = true; 
        public static bool modularEnabled = true; 
        /// <summary>
        /// The tooltip defines modular as both upper and lower semi-modular, but this flag is
        /// separate from the two semi-modular flags above it.
        /// </summary>
        public static bool distributiveEnabled = true; 
        public static bool semiDistributiveEnabled = true; 
        public static bool complementedEnabled = true; 
        public static bool uniquelyComplementedEnabled = true; 
        public static bool pseudoComplementedEnabled = true; 
        public static bool relativelyComplementedEnabled = true; 
        public static bool uniquelyRelativelyComplementedEnabled = true; 
        public static bool sectionallyComplementedEnabled = true; 
        public static bool atomisticEnabled = true; 
        public static bool coAtomisticEnabled = true; 
        /// <summary>
        /// Matches the "Chain" label, whose tooltip says that every element of a chain is
        /// join-irreducible.
        /// </summary>
        public static bool isAChainEnabled = true; 
        public static bool isAHierarchyEnabled = true; 
        public static bool WeakHierarchyEnabled = true; 
        /// <summary>
        /// Matches the "Boolean Lattice" label, whose tooltip says the lattice is isomorphic to the
        /// powerset of some set.
        /// </summary>
        public static bool isABooleanLatticeEnabled = true; 
        public static bool convexGeometryEnabled = true; 
        public static bool deltaStrongEnabled = true; 
        public static bool deltaHardEnabled = true; 
        public static bool dismantableEnabled = true; 
        /// <summary>
        /// Last of the 23 lattice flags. A new lattice property needs a flag, a label and a
        /// tooltip, plus an increase of NumberLatticeProperties.
        /// </summary>
        public static bool SpernerPosetEnabled = true; 

        // Compute properties by default means all properties need to be computed 
        public static bool standardElementsEnabled = true;
        /// <summary>
        /// Counting standardElementsEnabled, these six flags match NumberElementsProperties (6).
        /// </summary>
        public static bool distributivePointsEnabled = true;
        public static bool neutralElementsEnabled = true;
        public static bool articulationPointsEnabled = true;
        public static bool joinPrimeEnabled = true; 
        /// <summary>
        /// Last of the six element-property flags.
        /// </summary>
        public static bool meetPrimeEnabled = true;

        // Symbols used in the display
        public static string UpArrow = '\u2197'.ToString();
        /// <summary>
        /// The symbols are built from Unicode code points: U+2197 is the north-east arrow, U+2199
        /// the south-west arrow and U+2195 the up-down arrow. They are static fields rather than
        /// const because the value comes from a ToString call, which C# cannot evaluate at compile
        /// time.
        /// </summary>
        public static string DownArrow = '\u2199'.ToString();
        /// <summary>
        /// Together with the other two arrows, this symbol is stored as a one-character string so
        /// that it can be concatenated straight into display text.
        /// </summary>
        public static string UpDownArrow = '\u2195'.ToString();

        // Font used in the display
        public static Font DisplayTable = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        // Lattice properties used in the forms
        public static string[] labelLatticeProperties = new string[NumberLatticeProperties]
            {"Ranked", "Upper Semi-Modular", "Lower Semi-Modular", "Modular", "Distributive", "Semi-Distributive", 
                "Complemented", "Uniquely Complemented", "Pseudo-Complemented", "Relatively Complemented", "Uniquely Relatively Complemented", "Sectionally Complemented",
                "Atomistic","Co-Atomistic","Chain","Hierarchy","Weak Hierarchy","Boolean Lattice","Convex Geometry","Delta Strong",
                "Delta Hard","Dismantable","Sperner poset"};

        // Description of the lattice properties displayed as tool tip
        public static string[] tagsLatticeProperties = new string[NumberLatticeProperties]
            {
                "A rank function exists, i.e. if y covers x then r(y) = r(x) + 1",
                "For all x, y in L, if (x ∧ y) is covered by x, then y is covered by (x ∨ y)",
                "For all x, y in L, if y is covered by (x ∨ y), then (x ∧ y) is covered by x ",
                "The lattice is upper and lower semi-modular",
                "For all x,y,z in L, x ∧ (y ∨ z) = (x ∧ y) ∨ (x ∧ z)",
                "For all x,y,z in L, x∧y = x∧z  ⇒  x∧y = x∧(y∨z), and x ∨ y = x ∨ z  ⇒  x ∨ y = x ∨ (y ∧ z).", 
                "For all x in L there is a concept y s.t. x ∧ y = 0 and x ∨ y = 1",
                "The complement is unique",
                "Every element has a pseudocomplement: An element b is a pseudocomplement of a if b ∧ a = 0 and for any c such that c ∧ a = 0 then c <= b",
                "The lattice is relatively complemented is any [u,v] is complemented, i.e. for any u < v in L, the relative complement of a in [u,v] is x s.t. x ∧ a = u and x ∨ a = v ",
                "The relative complement is unique",
                "The lattice is sectionally complemented is any [0,v] is complemented",
                "The only join-irreducible elements are the atoms",
                "The only meet-irreducible elements are the co-atoms",
                "The lattice is a chain, i.e. all elements are join-irreducibles",
                "The lattice contains all singletons, and the intersection of two concepts is either empty, or one of the concept", 
                "The lattice contains all singletons, and the intersection of three concepts is the intersection of two of them",
                "The lattice is isomorphic to the powerset of some set",
                "the lattice is ", 
                "the lattice is ", 
                "the lattice is ", 
                "the lattice is ", 
                "A ranked lattice for which the maximal antichain is equal to the maximal size rank"};
    }
}
