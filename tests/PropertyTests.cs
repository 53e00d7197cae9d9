/*
 * Checks single Yes or No answers of the lattice property table against small contexts whose
 * lattices are known: D the four-element Boolean lattice, C3 a three-element chain, N5 the
 * pentagon, M3 the diamond, and B3 the cube. AssertShown opens and disposes a fresh window for
 * each context and names the failing label in its message. Two facts keep one window and recompute
 * it or change its settings.
 */
using Xunit;

namespace LatticeCryptomorphisms.Tests
{
    // The rules behind the property table, on the contexts of ../shared/JOBS.md.
    public class PropertyTests
    {
        static readonly string[] D = { "X.", ".X" };
        static readonly string[] C3 = { "XX", "X.", ".." };
        static readonly string[] N5 = { "XX.", "X..", "..X" };
        static readonly string[] M3 = { "X..", ".X.", "..X" };
        /// <summary>
        /// Each object lacks a different attribute, so every subset of objects is an extent: the
        /// eight-element Boolean lattice.
        /// </summary>
        static readonly string[] B3 = { ".XX", "X.X", "XX." };
        static readonly string[] L = { "X.X.", "XX..", ".X.X" };
        /// <summary>
        /// Extents are empty, 2, 3, 4, then 1,3, 3,4 and 2,4, then all, so every maximal chain has
        /// three covers.
        /// </summary>
        static readonly string[] R = { ".X..", "X..X", ".XX.", "..XX" };

        static void AssertShown(string[] context, string value, params string[] labels)
        {
            using (Form1 form = Window.Compute(context))
                foreach (string label in labels)
                    Assert.True(value == Window.Property(form, label), label + " should be " + value);
        }

        [Fact]
        public void RankedComparesTheRankOfACoverWithTheRankOfWhatItCovers()
        {
            AssertShown(R, "Yes", "Ranked", "Sperner poset");
            // Atoms 2 and 3 join at top, which covers neither, and the coatoms 1,3 and 2,4 meet at
            // bottom, which neither covers.
            AssertShown(R, "No", "Upper Semi-Modular", "Lower Semi-Modular");
            // In N5 the chain through 1 reaches top in three covers and the chain through 3 in
            // two.
            AssertShown(N5, "No", "Ranked", "Sperner poset");
        }

        [Fact]
        public void RelativeComplementsAreLookedForInTheInterval()
        {
            AssertShown(D, "Yes", "Relatively Complemented", "Sectionally Complemented");
            AssertShown(M3, "Yes", "Relatively Complemented", "Sectionally Complemented");
            // In M3 each atom has both other atoms as complements.
            AssertShown(M3, "No", "Uniquely Relatively Complemented");
            // In N5 the interval from bottom to 1,2 is a chain, where 1 has no complement.
            AssertShown(N5, "No", "Relatively Complemented", "Sectionally Complemented");
            // atoms 1, 2, 3 with 1 V 2 below the top: each [0,v] is complemented, [1,1 V 2 V 3] is a chain of three
            AssertShown(new[] { "X..X", ".X.X", "..X." }, "Yes", "Sectionally Complemented");
            AssertShown(new[] { "X..X", ".X.X", "..X." }, "No", "Relatively Complemented");
        }

        [Fact]
        public void ALatticeNotComplementedIsNotUniquelyComplemented()
        {
            // The middle of a chain has no complement, so C3 is neither complemented nor uniquely
            // complemented.
            AssertShown(C3, "No", "Complemented", "Uniquely Complemented");
            AssertShown(M3, "No", "Uniquely Complemented");
            AssertShown(D, "Yes", "Uniquely Complemented");
        }

        [Fact]
        public void DeltaStrongTakesTheTransitiveClosureOfDelta()
        {
            AssertShown(R, "Yes", "Delta Strong");
            AssertShown(new[] { "XXXXX.", ".XX.X.", "X....X", "..XX.X", "XX..XX", "XXXX.." }, "Yes", "Delta Strong");
            AssertShown(D, "No", "Delta Strong");
        }

        [Fact]
        public void OneConceptOfSeveralObjectsIsNoHierarchy()
        {
            // Both objects share a, so the lattice is a single concept whose extent holds two
            // objects.
            AssertShown(new[] { "X", "X" }, "No", "Hierarchy", "Weak Hierarchy");
            AssertShown(M3, "Yes", "Hierarchy", "Weak Hierarchy");
        }

        [Fact]
        public void ALatticeComputedAfterAnotherKeepsNothingOfIt()
        {
            // One object, one attribute and no X give a two-element chain; recomputing N5 on the
            // same window must not reuse any of it.
            using (Form1 form = Window.Compute("."))
            {
                Assert.Equal("Yes", Window.Property(form, "Uniquely Relatively Complemented"));
                Window.Compute(form, N5);
                Assert.Equal("No", Window.Property(form, "Distributive"));
            }
        }

        [Fact]
        public void EachSettingsBoxSwitchesItsOwnProperty()
        {
            using (Form1 form = Window.Compute(D))
            {
                // A click flips the box from the state it opens with, which switches
                // Pseudo-Complemented off.
                Window.Settings(form, "Pseudo-Complemented", "buttonOk");
                Assert.Equal("", Window.Property(form, "Pseudo-Complemented"));
                Assert.Equal("Yes", Window.Property(form, "Relatively Complemented"));
                Assert.Equal("Yes", Window.Property(form, "Uniquely Relatively Complemented"));
                // the box shows the setting kept
                Window.Settings(form, "Pseudo-Complemented", "buttonOk");
                Assert.Equal("Yes", Window.Property(form, "Pseudo-Complemented"));
                // a property that rests on others is still computed when they are switched off
                Window.Settings(form, "Ranked", "Upper Semi-Modular", "Lower Semi-Modular", "Distributive", "Complemented",
                    "Uniquely Complemented", "Relatively Complemented", "buttonOk");
                Assert.Equal("", Window.Property(form, "Ranked"));
                Assert.Equal("Yes", Window.Property(form, "Sperner poset"));
                Assert.Equal("Yes", Window.Property(form, "Modular"));
                Assert.Equal("Yes", Window.Property(form, "Boolean Lattice"));
                Assert.Equal("Yes", Window.Property(form, "Uniquely Relatively Complemented"));
                // Switches every lattice property back on, because the settings persist in
                // Constants for the facts that follow.
                Window.Settings(form, "buttonAllLattice", "buttonOk");
            }
        }

        [Fact]
        public void ConvexGeometryNeedsTheAntiExchangeProperty()
        {
            AssertShown(L, "Yes", "Convex Geometry", "Lower Semi-Modular");
            AssertShown(B3, "Yes", "Convex Geometry");
            AssertShown(N5, "No", "Convex Geometry");
            AssertShown(M3, "No", "Convex Geometry");
        }

        [Fact]
        public void DismantableTakesAwayDoublyIrreducibleElements()
        {
            AssertShown(N5, "Yes", "Dismantable");
            AssertShown(R, "Yes", "Dismantable");
            // In the cube each atom has three upper covers and each coatom three lower covers, so
            // no element can be taken away.
            AssertShown(B3, "No", "Dismantable");
        }

        [Fact]
        public void WidthIsTheSizeOfTheLargestAntichain()
        {
            using (Form1 form = Window.Compute(M3))
                Assert.Equal("Width: 3", Window.Find<System.Windows.Forms.Label>(form, "labelWidth").Text);
            using (Form1 form = Window.Compute(C3))
                Assert.Equal("Width: 1", Window.Find<System.Windows.Forms.Label>(form, "labelWidth").Text);
        }
    }
}
