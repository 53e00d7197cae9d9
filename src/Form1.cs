/*
 * Turns a cross table of objects and attributes into a concept lattice and shows what that lattice
 * reports. The user sizes the grid with the two numeric fields and clicks cells to toggle their
 * relation. Compute then finds every extent, rebuilds the shared static lattice from the resulting
 * concepts, and fills the property table, the height and width labels, the concept table and the
 * reduced context. The static lattice is also read by other classes, as the flow computation does,
 * so it must be rebuilt before they use it. Closing the settings dialog runs the same computation
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LatticeCryptomorphisms
{
    public class Form1 : Form
    {
        // size of the picture box where the lattice is drawn
        public static int maxX, maxY;
        // the lattice shown in the window
        public static Concept_Lattice lattice;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first, because the picture box size and the grids it
        /// creates are read right after it.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // The drawing size is recorded before the lattice is created and asked to display
            // itself in the picture box.
            maxX = pictureBoxLattice.Width;
            maxY = pictureBoxLattice.Height;
            lattice = new Concept_Lattice();
            lattice.DisplayLattice(pictureBoxLattice);

            fillTables();
            // Calling the handler directly puts Constants.empty into every cell of the default
            // grid, so that Compute never meets a null cell value.
            numericUpDown_ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Row z of the property table must match index z of both the enabled and value arrays in
        /// Compute, so a property added or moved has to change all of them together.
        /// </summary>
        private void fillTables()
        {
            dataGridViewLatticeProperties.ColumnCount = 2;
            dataGridViewLatticeProperties.Columns[0].HeaderText = "Property";
            dataGridViewLatticeProperties.Columns[1].HeaderText = "Value";
            for (int z = 0; z < Constants.NumberLatticeProperties; z++)
            {
                dataGridViewLatticeProperties.Rows.Add(Constants.labelLatticeProperties[z], "");
                dataGridViewLatticeProperties[0, z].ToolTipText = Constants.tagsLatticeProperties[z];
            }

            string[] headers = { "Objects", "Attributes", "Join-Irreducible", "Meet-Irreducible", "Neutral", "Standard", "Distributive", "Articulation Point", "Join Prime", "Meet Prime" };
            dataGridViewConcepts.ColumnCount = headers.Length;
            for (int z = 0; z < headers.Length; z++)
                dataGridViewConcepts.Columns[z].HeaderText = headers[z];
        }

        /// <summary>
        /// For example, YesNo(false, true) gives "", so a property left off in the settings is not
        /// shown as a false "No".
        /// </summary>
        private static string YesNo(bool enabled, bool value)
        {
            // blank when the property is not computed
            if (enabled)
                return value ? "Yes" : "No";
            else
                return "";
        }

        /// <summary>
        /// Only null cells, that is cells in newly added rows or columns, are set to
        /// Constants.empty, so the cells that remain keep their marks. The designer caps attributes
        /// at 26, which keeps the headers between 'a' and 'z'; for example, column 2 becomes "c".
        /// </summary>
        void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // objects are named 1, 2, 3... and attributes a, b, c...
            dataGridViewContext.ColumnCount = (int)numericUpDownAttributes.Value;
            dataGridViewContext.RowCount = (int)numericUpDownObjects.Value;
            for (int j = 0; j < dataGridViewContext.ColumnCount; j++)
            {
                dataGridViewContext.Columns[j].HeaderText = ((char)('a' + j)).ToString();
                dataGridViewContext.Columns[j].Width = 30;
            }
            for (int i = 0; i < dataGridViewContext.RowCount; i++)
            {
                dataGridViewContext.Rows[i].HeaderCell.Value = (i + 1).ToString();
                for (int j = 0; j < dataGridViewContext.ColumnCount; j++)
                    if (dataGridViewContext[j, i].Value == null)
                        dataGridViewContext[j, i].Value = Constants.empty;
            }
        }

        /// <summary>
        /// Header clicks report a row or column index of -1 and are ignored.
        /// </summary>
        void dataGridViewContext_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // a click on a cell puts or takes away the relation between its object and its attribute
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                DataGridViewCell cell = dataGridViewContext[e.ColumnIndex, e.RowIndex];
                // Any value other than Constants.Yes, including Constants.empty, becomes Yes.
                cell.Value = ((string)cell.Value == Constants.Yes) ? Constants.empty : Constants.Yes;
            }
        }

        void buttonCompute_Click(object sender, EventArgs e)
        {
            // the extents of the context: all objects, and their intersections with the objects of each attribute
            List<List<int>> extents = new List<List<int>>();
            // The full set of object indexes is the extent of the top concept.
            extents.Add(Enumerable.Range(0, dataGridViewContext.RowCount).ToList());
            // Each extent found so far is intersected with the objects of each attribute. Because
            // k starts from the count taken before the inner loop, extents added during one
            // attribute are not intersected with that same attribute, which would return them
            // unchanged anyway. For example, with object 0 having only a and object 1 having only
            // b: start {0,1}; a adds {0}; b adds {} from {0} and then {1} from {0,1}, giving four
            // concepts.
            for (int j = 0; j < dataGridViewContext.ColumnCount; j++)
                for (int k = extents.Count - 1; k >= 0; k--)
                {
                    List<int> extent = extents[k].Where(i => (string)dataGridViewContext[j, i].Value == Constants.Yes).ToList();
                    // Where keeps the ascending order from Range, so equal sets are equal
                    // sequences and duplicates are skipped.
                    if (!extents.Any(x => x.SequenceEqual(extent)))
                        extents.Add(extent);
                }

            // The lattice is emptied first, so concepts from an earlier run do not mix with the
            // new ones.
            lattice.Clear();
            foreach (List<int> extent in extents)
            {
                Concept c = new Concept();
                foreach (int i in extent)
                    c.objects.Add(dataGridViewContext.Rows[i].HeaderCell.Value.ToString());
                // The sort compares strings, so the object named "10" comes before "2".
                HelperFunctions.SortList(ref c.objects);
                // The empty extent is stored as [Constants.empty]. Because All is true on an empty
                // sequence, the intent loop below then gives this concept every attribute.
                if (c.objects.Count == 0)
                    c.objects.Add(Constants.empty);
                // the intent: the attributes that all the objects of the extent have
                for (int j = 0; j < dataGridViewContext.ColumnCount; j++)
                    if (extent.All(i => (string)dataGridViewContext[j, i].Value == Constants.Yes))
                        c.attributes.Add(dataGridViewContext.Columns[j].HeaderText);
                lattice.Add(c);
            }
            // Invalidate only asks the picture box to repaint with the rebuilt lattice.
            pictureBoxLattice.Invalidate();

            // lattice properties, in the order of Constants.labelLatticeProperties
            bool[] enabled = { Constants.isRankedEnabled, Constants.upperSemiModularEnabled, Constants.lowerSemiModularEnabled, Constants.modularEnabled,
                Constants.distributiveEnabled, Constants.semiDistributiveEnabled, Constants.complementedEnabled, Constants.uniquelyComplementedEnabled,
                Constants.pseudoComplementedEnabled, Constants.relativelyComplementedEnabled, Constants.uniquelyRelativelyComplementedEnabled, Constants.sectionallyComplementedEnabled,
                Constants.atomisticEnabled, Constants.coAtomisticEnabled, Constants.isAChainEnabled, Constants.isAHierarchyEnabled, Constants.WeakHierarchyEnabled,
                Constants.isABooleanLatticeEnabled, Constants.convexGeometryEnabled, Constants.deltaStrongEnabled, Constants.deltaHardEnabled,
                Constants.dismantableEnabled, Constants.SpernerPosetEnabled };
            // The values are read only after every concept has been added, and they keep the same
            // order as enabled.
            bool[] value = { lattice.ranked, lattice.uppersemimodular, lattice.lowersemimodular, lattice.modular,
                lattice.distributive, lattice.semidistributive, lattice.complemented, lattice.uniquelycomplemented,
                lattice.pseudocomplemented, lattice.relativelycomplemented, lattice.uniquelyrelativelycomplemented, lattice.sectionallycomplemented,
                lattice.atomistic, lattice.coatomistic, lattice.chain, lattice.hierarchy, lattice.weakhierarchy,
                lattice.boolean, lattice.convexGeometry, lattice.deltaStrong, lattice.deltaHard,
                lattice.dismantable, lattice.SpernerPoset };
            for (int z = 0; z < Constants.NumberLatticeProperties; z++)
                dataGridViewLatticeProperties[1, z].Value = YesNo(enabled[z], value[z]);
            labelHeight.Text = "Height: " + lattice.heightoflattice;
            labelWidth.Text = "Width: " + lattice.sizeMaximalAntichain;

            // element properties of each concept
            dataGridViewConcepts.Rows.Clear();
            // Join-irreducible and meet-irreducible are always shown; the other columns depend on
            // their settings.
            foreach (Concept c in lattice.listofconcepts)
                dataGridViewConcepts.Rows.Add(string.Join(", ", c.objects), string.Join(", ", c.attributes),
                    YesNo(true, c.isjoinirreducible), YesNo(true, c.ismeetirreducible),
                    YesNo(Constants.neutralElementsEnabled, c.isneutral), YesNo(Constants.standardElementsEnabled, c.isstandard),
                    YesNo(Constants.distributivePointsEnabled, c.isdistributive), YesNo(Constants.articulationPointsEnabled, c.isarticulationpoint),
                    YesNo(Constants.joinPrimeEnabled, c.isjoinprime), YesNo(Constants.meetPrimeEnabled, c.ismeetprime));

            // reduced context: a row per join-irreducible, a column per meet-irreducible, with the arrow relations
            string[,] context = lattice.Context;
            // Rows are cleared before the columns are reset, so stale rows never meet the new
            // column count.
            dataGridViewArrows.Rows.Clear();
            dataGridViewArrows.ColumnCount = lattice.listofmeet.Count;
            for (int j = 0; j < lattice.listofmeet.Count; j++)
                dataGridViewArrows.Columns[j].HeaderText = string.Join(", ", lattice.listofmeet[j].attributes);
            for (int i = 0; i < lattice.listofjoin.Count; i++)
            {
                // The user cannot add rows, so there is no placeholder row, and Rows[i] is the row
                // that was just added; context[i, j] pairs the i-th join-irreducible with the j-th
                // meet-irreducible.
                dataGridViewArrows.Rows.Add();
                dataGridViewArrows.Rows[i].HeaderCell.Value = string.Join(", ", lattice.listofjoin[i].objects);
                for (int j = 0; j < lattice.listofmeet.Count; j++)
                    dataGridViewArrows[j, i].Value = context[i, j];
            }
        }

        void buttonSettings_Click(object sender, EventArgs e)
        {
            // the properties chosen are computed again
            using (Settings settings = new Settings())
                settings.ShowDialog();
            // Compute runs again however the dialog was closed, so the tables always show the
            // current settings.
            buttonCompute_Click(sender, e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxContext = new System.Windows.Forms.GroupBox();
            this.labelObjects = new System.Windows.Forms.Label();
            this.numericUpDownObjects = new System.Windows.Forms.NumericUpDown();
            this.labelAttributes = new System.Windows.Forms.Label();
            this.numericUpDownAttributes = new System.Windows.Forms.NumericUpDown();
            this.buttonCompute = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.dataGridViewContext = new System.Windows.Forms.DataGridView();
            this.groupBoxArrows = new System.Windows.Forms.GroupBox();
            this.dataGridViewArrows = new System.Windows.Forms.DataGridView();
            this.groupBoxLattice = new System.Windows.Forms.GroupBox();
            this.pictureBoxLattice = new System.Windows.Forms.PictureBox();
            this.groupBoxProperties = new System.Windows.Forms.GroupBox();
            this.dataGridViewLatticeProperties = new System.Windows.Forms.DataGridView();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelWidth = new System.Windows.Forms.Label();
            this.groupBoxConcepts = new System.Windows.Forms.GroupBox();
            this.dataGridViewConcepts = new System.Windows.Forms.DataGridView();
            this.groupBoxContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContext)).BeginInit();
            this.groupBoxArrows.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArrows)).BeginInit();
            this.groupBoxLattice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLattice)).BeginInit();
            this.groupBoxProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLatticeProperties)).BeginInit();
            this.groupBoxConcepts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConcepts)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxContext
            // 
            this.groupBoxContext.Controls.Add(this.labelObjects);
            this.groupBoxContext.Controls.Add(this.numericUpDownObjects);
            this.groupBoxContext.Controls.Add(this.labelAttributes);
            this.groupBoxContext.Controls.Add(this.numericUpDownAttributes);
            this.groupBoxContext.Controls.Add(this.buttonCompute);
            this.groupBoxContext.Controls.Add(this.buttonSettings);
            this.groupBoxContext.Controls.Add(this.dataGridViewContext);
            this.groupBoxContext.Location = new System.Drawing.Point(12, 12);
            this.groupBoxContext.Name = "groupBoxContext";
            this.groupBoxContext.Size = new System.Drawing.Size(400, 330);
            this.groupBoxContext.TabIndex = 0;
            this.groupBoxContext.TabStop = false;
            this.groupBoxContext.Text = "Formal Context";
            // 
            // labelObjects
            // 
            this.labelObjects.AutoSize = true;
            this.labelObjects.Location = new System.Drawing.Point(10, 25);
            this.labelObjects.Name = "labelObjects";
            this.labelObjects.Size = new System.Drawing.Size(43, 13);
            this.labelObjects.TabIndex = 0;
            this.labelObjects.Text = "Objects";
            // 
            // numericUpDownObjects
            // 
            this.numericUpDownObjects.Location = new System.Drawing.Point(62, 22);
            this.numericUpDownObjects.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownObjects.Name = "numericUpDownObjects";
            this.numericUpDownObjects.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownObjects.TabIndex = 1;
            this.numericUpDownObjects.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownObjects.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // labelAttributes
            // 
            this.labelAttributes.AutoSize = true;
            this.labelAttributes.Location = new System.Drawing.Point(115, 25);
            this.labelAttributes.Name = "labelAttributes";
            this.labelAttributes.Size = new System.Drawing.Size(51, 13);
            this.labelAttributes.TabIndex = 2;
            this.labelAttributes.Text = "Attributes";
            // 
            // numericUpDownAttributes
            // 
            this.numericUpDownAttributes.Location = new System.Drawing.Point(175, 22);
            this.numericUpDownAttributes.Maximum = new decimal(new int[] { 26, 0, 0, 0 });
            this.numericUpDownAttributes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownAttributes.Name = "numericUpDownAttributes";
            this.numericUpDownAttributes.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownAttributes.TabIndex = 3;
            this.numericUpDownAttributes.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownAttributes.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // buttonCompute
            // 
            this.buttonCompute.Location = new System.Drawing.Point(236, 19);
            this.buttonCompute.Name = "buttonCompute";
            this.buttonCompute.Size = new System.Drawing.Size(75, 25);
            this.buttonCompute.TabIndex = 4;
            this.buttonCompute.Text = "Compute";
            this.buttonCompute.UseVisualStyleBackColor = true;
            this.buttonCompute.Click += new System.EventHandler(this.buttonCompute_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new System.Drawing.Point(315, 19);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(75, 25);
            this.buttonSettings.TabIndex = 5;
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // dataGridViewContext
            // 
            this.dataGridViewContext.AllowUserToAddRows = false;
            this.dataGridViewContext.AllowUserToDeleteRows = false;
            this.dataGridViewContext.Location = new System.Drawing.Point(10, 52);
            this.dataGridViewContext.Name = "dataGridViewContext";
            this.dataGridViewContext.ReadOnly = true;
            this.dataGridViewContext.Size = new System.Drawing.Size(380, 268);
            this.dataGridViewContext.TabIndex = 6;
            this.dataGridViewContext.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewContext_CellClick);
            // 
            // groupBoxArrows
            // 
            this.groupBoxArrows.Controls.Add(this.dataGridViewArrows);
            this.groupBoxArrows.Location = new System.Drawing.Point(12, 348);
            this.groupBoxArrows.Name = "groupBoxArrows";
            this.groupBoxArrows.Size = new System.Drawing.Size(400, 250);
            this.groupBoxArrows.TabIndex = 1;
            this.groupBoxArrows.TabStop = false;
            this.groupBoxArrows.Text = "Reduced Context with Arrows";
            // 
            // dataGridViewArrows
            // 
            this.dataGridViewArrows.AllowUserToAddRows = false;
            this.dataGridViewArrows.AllowUserToDeleteRows = false;
            this.dataGridViewArrows.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewArrows.DefaultCellStyle.Font = Constants.DisplayTable;
            this.dataGridViewArrows.RowTemplate.Height = 28;
            this.dataGridViewArrows.Location = new System.Drawing.Point(10, 20);
            this.dataGridViewArrows.Name = "dataGridViewArrows";
            this.dataGridViewArrows.ReadOnly = true;
            this.dataGridViewArrows.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridViewArrows.Size = new System.Drawing.Size(380, 220);
            this.dataGridViewArrows.TabIndex = 0;
            // 
            // groupBoxLattice
            // 
            this.groupBoxLattice.Controls.Add(this.pictureBoxLattice);
            this.groupBoxLattice.Location = new System.Drawing.Point(418, 12);
            this.groupBoxLattice.Name = "groupBoxLattice";
            this.groupBoxLattice.Size = new System.Drawing.Size(420, 586);
            this.groupBoxLattice.TabIndex = 2;
            this.groupBoxLattice.TabStop = false;
            this.groupBoxLattice.Text = "Lattice";
            // 
            // pictureBoxLattice
            // 
            this.pictureBoxLattice.BackColor = System.Drawing.Color.White;
            this.pictureBoxLattice.Location = new System.Drawing.Point(10, 20);
            this.pictureBoxLattice.Name = "pictureBoxLattice";
            this.pictureBoxLattice.Size = new System.Drawing.Size(400, 556);
            this.pictureBoxLattice.TabIndex = 0;
            this.pictureBoxLattice.TabStop = false;
            // 
            // groupBoxProperties
            // 
            this.groupBoxProperties.Controls.Add(this.dataGridViewLatticeProperties);
            this.groupBoxProperties.Controls.Add(this.labelHeight);
            this.groupBoxProperties.Controls.Add(this.labelWidth);
            this.groupBoxProperties.Location = new System.Drawing.Point(844, 12);
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.Size = new System.Drawing.Size(328, 586);
            this.groupBoxProperties.TabIndex = 3;
            this.groupBoxProperties.TabStop = false;
            this.groupBoxProperties.Text = "Lattice Properties";
            // 
            // dataGridViewLatticeProperties
            // 
            this.dataGridViewLatticeProperties.AllowUserToAddRows = false;
            this.dataGridViewLatticeProperties.AllowUserToDeleteRows = false;
            this.dataGridViewLatticeProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLatticeProperties.Location = new System.Drawing.Point(10, 20);
            this.dataGridViewLatticeProperties.Name = "dataGridViewLatticeProperties";
            this.dataGridViewLatticeProperties.ReadOnly = true;
            this.dataGridViewLatticeProperties.RowHeadersVisible = false;
            this.dataGridViewLatticeProperties.Size = new System.Drawing.Size(308, 530);
            this.dataGridViewLatticeProperties.TabIndex = 0;
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(10, 560);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(41, 13);
            this.labelHeight.TabIndex = 1;
            this.labelHeight.Text = "Height:";
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(160, 560);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(38, 13);
            this.labelWidth.TabIndex = 2;
            this.labelWidth.Text = "Width:";
            // 
            // groupBoxConcepts
            // 
            this.groupBoxConcepts.Controls.Add(this.dataGridViewConcepts);
            this.groupBoxConcepts.Location = new System.Drawing.Point(12, 604);
            this.groupBoxConcepts.Name = "groupBoxConcepts";
            this.groupBoxConcepts.Size = new System.Drawing.Size(1160, 150);
            this.groupBoxConcepts.TabIndex = 4;
            this.groupBoxConcepts.TabStop = false;
            this.groupBoxConcepts.Text = "Concepts";
            // 
            // dataGridViewConcepts
            // 
            this.dataGridViewConcepts.AllowUserToAddRows = false;
            this.dataGridViewConcepts.AllowUserToDeleteRows = false;
            this.dataGridViewConcepts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewConcepts.Location = new System.Drawing.Point(10, 20);
            this.dataGridViewConcepts.Name = "dataGridViewConcepts";
            this.dataGridViewConcepts.ReadOnly = true;
            this.dataGridViewConcepts.RowHeadersVisible = false;
            this.dataGridViewConcepts.Size = new System.Drawing.Size(1140, 120);
            this.dataGridViewConcepts.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 766);
            this.Controls.Add(this.groupBoxContext);
            this.Controls.Add(this.groupBoxArrows);
            this.Controls.Add(this.groupBoxLattice);
            this.Controls.Add(this.groupBoxProperties);
            this.Controls.Add(this.groupBoxConcepts);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lattice Cryptomorphisms";
            this.groupBoxContext.ResumeLayout(false);
            this.groupBoxContext.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContext)).EndInit();
            this.groupBoxArrows.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArrows)).EndInit();
            this.groupBoxLattice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLattice)).EndInit();
            this.groupBoxProperties.ResumeLayout(false);
            this.groupBoxProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLatticeProperties)).EndInit();
            this.groupBoxConcepts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConcepts)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// These are the controls created in InitializeComponent; the handlers above read the two
        /// numeric fields and the context grid directly.
        /// </summary>
        private GroupBox groupBoxContext;
        private Label labelObjects;
        private NumericUpDown numericUpDownObjects;
        private Label labelAttributes;
        private NumericUpDown numericUpDownAttributes;
        private Button buttonCompute;
        private Button buttonSettings;
        private DataGridView dataGridViewContext;
        private GroupBox groupBoxArrows;
        private DataGridView dataGridViewArrows;
        private GroupBox groupBoxLattice;
        private PictureBox pictureBoxLattice;
        private GroupBox groupBoxProperties;
        private DataGridView dataGridViewLatticeProperties;
        private Label labelHeight;
        private Label labelWidth;
        private GroupBox groupBoxConcepts;
        private DataGridView dataGridViewConcepts;
        #endregion
    }
}
