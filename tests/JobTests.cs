/*
 * Drives the main window end to end: each fact opens a Form1, fills its context grid through
 * Window.Compute or leaves it untouched, then checks the grids, labels, drawing and static lattice
 * left behind. A context is one string per object, with X marking an attribute. Extent reads
 * Form1.lattice, so it is only meaningful after a Compute on the window in use.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LatticeCryptomorphisms.Tests
{
    // One test a job of the program (../shared/JOBS.md), through the main window.
    public class JobTests
    {
        static readonly string[] D = { "X.", ".X" };
        /// <summary>
        /// Object 1 has a and b, object 2 a, object 3 c: the extents are empty, 1, 1,2, 3 and
        /// 1,2,3, with 3 beside both 1 and 1,2.
        /// </summary>
        static readonly string[] N5 = { "XX.", "X..", "..X" };

        /// <summary>
        /// Single throws unless exactly one concept has this extent; objects are joined with a bare
        /// comma, unlike the ", " the tables show.
        /// </summary>
        static Concept Extent(string objects)
        {
            return Form1.lattice.listofconcepts.Single(c => string.Join(",", c.objects) == objects);
        }

        static string[] Row(DataGridView grid, int row)
        {
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray();
        }

        [Fact]
        public void MainWindowOpensOnAnEmptyContext()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                DataGridView grid = Window.Find<DataGridView>(form, "dataGridViewContext");
                Assert.True(form.Visible);
                // Row headers number objects from 1 and column headers letter attributes from a,
                // so the second row reads 2 and the second column b.
                Assert.Equal(new[] { Constants.empty, Constants.empty }, Row(grid, 1));
                Assert.Equal("2", grid.Rows[1].HeaderCell.Value);
                Assert.Equal("b", grid.Columns[1].HeaderText);
            }
        }

        [Fact]
        public void ComputeBuildsEveryConceptOfTheContext()
        {
            using (Form1 form = Window.Compute(D))
            {
                Assert.Equal(new[] { "@", "1", "2", "1,2" }, Form1.lattice.listofconcepts.Select(c => string.Join(",", c.objects)));
                Assert.Equal(new[] { "a,b", "a", "b", "" }, Form1.lattice.listofconcepts.Select(c => string.Join(",", c.attributes)));
                // a second click on a cell takes the X away again
                DataGridView grid = Window.Find<DataGridView>(form, "dataGridViewContext");
                Window.Click(grid, 0, 0);
                Assert.Equal(Constants.empty, grid[0, 0].Value);
                // Compute clicks only the cells that differ from its rows, so it puts the X back
                // at (0,0); object 2 has no attribute and shows up only in the top extent.
                Window.Compute(form, "X.", "..", ".X");
                Assert.Equal(new[] { "@", "1", "3", "1,2,3" }, Form1.lattice.listofconcepts.Select(c => string.Join(",", c.objects)));
            }
        }

        [Fact]
        public void DiagramDrawsEveryConceptInThePictureBox()
        {
            using (Form1 form = Window.Compute(D))
            {
                PictureBox picture = Window.Find<PictureBox>(form, "pictureBoxLattice");
                Concept bottom = Extent("@"), top = Extent("1,2");
                // Screen y grows downward, so bottom is drawn lowest and top highest.
                Assert.True(bottom.y > Extent("1").y && Extent("1").y > top.y);
                Assert.Equal(Extent("1").y, Extent("2").y);
                Assert.NotEqual(Extent("1").x, Extent("2").x);
                using (Bitmap drawn = new Bitmap(picture.Width, picture.Height))
                {
                    picture.DrawToBitmap(drawn, new Rectangle(0, 0, picture.Width, picture.Height));
                    // the corner of each node, away from the edges that leave its centre
                    Color node = Properties.Resources.concept.GetPixel(0, 0);
                    // Each concept's (x, y) must land on a pixel of the same colour as the node
                    // image's top-left pixel.
                    foreach (Concept c in Form1.lattice.listofconcepts)
                        Assert.Equal(node.ToArgb(), drawn.GetPixel(c.x, c.y).ToArgb());
                }
            }
        }

        [Fact]
        public void PropertyTableShowsEachPropertyTheHeightAndTheWidth()
        {
            using (Form1 form = Window.Compute(D))
            {
                Assert.Equal("Yes", Window.Property(form, "Distributive"));
                Assert.Equal("Yes", Window.Property(form, "Boolean Lattice"));
                Assert.Equal("No", Window.Property(form, "Chain"));
                // Height counts covers on the longest chain, bottom < 1 < top, giving 2; width is
                // the antichain of 1 and 2.
                Assert.Equal("Height: 2", Window.Find<Label>(form, "labelHeight").Text);
                Assert.Equal("Width: 2", Window.Find<Label>(form, "labelWidth").Text);
                DataGridView table = Window.Find<DataGridView>(form, "dataGridViewLatticeProperties");
                Assert.Equal(Constants.tagsLatticeProperties, table.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].ToolTipText));
            }
        }

        [Fact]
        public void ConceptTableShowsTheElementPropertiesOfEachConcept()
        {
            // Object 1 has a and b, object 2 a, object 3 nothing: a chain of three concepts whose
            // bottom extent is 1, not empty.
            using (Form1 form = Window.Compute("XX", "X.", ".."))
            {
                DataGridView table = Window.Find<DataGridView>(form, "dataGridViewConcepts");
                Assert.Equal(3, table.RowCount);
                Assert.Equal(new[] { "1", "a, b", "No", "Yes", "Yes", "Yes", "Yes", "No", "Yes", "Yes" }, Row(table, 0));
                Assert.Equal(new[] { "1, 2", "a", "Yes", "Yes", "Yes", "Yes", "Yes", "Yes", "Yes", "Yes" }, Row(table, 1));
                Assert.Equal(new[] { "1, 2, 3", "", "Yes", "No", "Yes", "Yes", "Yes", "No", "Yes", "Yes" }, Row(table, 2));
            }
        }

        [Fact]
        public void ArrowTableShowsTheReducedContextWithItsArrows()
        {
            // Rows are the join-irreducible concepts, labelled by extent, and columns the
            // meet-irreducible ones, labelled by intent; X marks a row concept below its column
            // concept.
            using (Form1 form = Window.Compute(N5))
            {
                DataGridView table = Window.Find<DataGridView>(form, "dataGridViewArrows");
                Assert.Equal(new[] { "a, b", "c", "a" }, table.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new[] { "1", "3", "1, 2" }, table.Rows.Cast<DataGridViewRow>().Select(r => r.HeaderCell.Value));
                // Row 1 against column c: 1 is not below 3, bottom, the only element below 1, is
                // below 3, and top, the only element above 3, is above 1, so the cell carries both
                // arrows.
                Assert.Equal(new[] { "X", Constants.UpDownArrow, "X" }, Row(table, 0));
                Assert.Equal(new[] { Constants.DownArrow, "X", Constants.UpDownArrow }, Row(table, 1));
                Assert.Equal(new[] { Constants.UpDownArrow, Constants.UpArrow, "X" }, Row(table, 2));
                Assert.Equal(Constants.DisplayTable, table.DefaultCellStyle.Font);
            }
        }

        [Fact]
        public void SettingsOkKeepsTheChoiceAndCancelDropsIt()
        {
            using (Form1 form = Window.Compute(D))
            {
                // With every lattice and element property switched off, each lattice value and the
                // concept table's fifth cell read blank.
                Window.Settings(form, "buttonNoneLattice", "buttonNoneElements", "buttonOk");
                Assert.All(Constants.labelLatticeProperties, label => Assert.Equal("", Window.Property(form, label)));
                Assert.Equal("", Row(Window.Find<DataGridView>(form, "dataGridViewConcepts"), 1)[4]);
                Window.Settings(form, "buttonAllLattice", "buttonCancel");
                Assert.Equal("", Window.Property(form, "Distributive"));
                Window.Settings(form, "buttonAllLattice", "buttonAllElements", "buttonOk");
                Assert.Equal("Yes", Window.Property(form, "Distributive"));
                Assert.Equal("Yes", Row(Window.Find<DataGridView>(form, "dataGridViewConcepts"), 1)[4]);
            }
        }

        [Fact]
        public void LatticeOperationsAnswerForTheLatticeShown()
        {
            using (Form1 form = Window.Compute(N5))
            {
                Concept_Lattice l = Form1.lattice;
                Assert.Equal(Extent("1,2,3"), l.Join(Extent("1"), Extent("3")));
                Assert.Equal(Extent("@"), l.Meet(Extent("1,2"), Extent("3")));
                Assert.True(l.Include(Extent("@"), Extent("3")) && l.Include(Extent("1"), Extent("1,2")));
                Assert.False(l.Include(Extent("1,2"), Extent("1")) || l.IncludeStrict(Extent("1"), Extent("1")));
                // A cover needs nothing strictly between the two concepts: 1,2 lies between 1 and
                // top, and the arguments go lower first.
                Assert.True(l.Cover(Extent("1"), Extent("1,2")) && l.Cover(Extent("@"), Extent("3")));
                Assert.False(l.Cover(Extent("1"), Extent("1,2,3")) || l.Cover(Extent("3"), Extent("@")));
                // The extents are merged in object order, and the Constants.empty entry of the
                // bottom extent is left out.
                Assert.Equal(new[] { "1", "3" }, l.UnionConcept(Extent("3"), Extent("1")));
                Assert.Equal(new[] { "3" }, l.UnionConcept(Extent("@"), Extent("3")));
                // Object 2 has only a, which objects 1 and 2 share, so the closure is 1,2; only
                // object 1 has b, and no object has both b and c.
                Assert.Equal(Extent("1,2"), l.ClosurebyObjects(new[] { "2" }.ToList()));
                Assert.Equal(Extent("1"), l.ClosurebyAttributes(new[] { "b" }.ToList()));
                Assert.Equal(Extent("@"), l.ClosurebyAttributes(new[] { "b", "c" }.ToList()));
                Assert.Equal(new[] { "1", "2", "3" }, l.O);
                Assert.Equal(new[] { "a", "b", "c" }, l.A);
                // a concept with the same objects is held already
                Concept again = new Concept();
                again.objects.Add("3");
                // Concept.Equals compares objects only, so Add finds 3 already held and N5 keeps
                // its five concepts.
                l.Add(again);
                Assert.Equal(5, l.listofconcepts.Count);
            }
        }
    }
}
