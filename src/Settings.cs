/*
 * Shows the app's static on/off flags in Constants as checkboxes and writes them back.
 * Lattice-property checkboxes are built at runtime inside PropertiesgroupBox, while the six
 * element-property checkboxes come from InitializeComponent. The constructor builds the form's
 * controls first, then loads every checkbox from the current Constants values. Ok copies all
 * states back to Constants and closes; Cancel closes without writing. The All/None buttons only
 * change checkbox states, so nothing reaches Constants until Ok is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LatticeCryptomorphisms
{
    public class Settings : Form
    {

        /// <summary>
        /// Slot z takes its text from Constants.labelLatticeProperties[z] and its tooltip from
        /// Constants.tagsLatticeProperties[z]. Its flag is bound by a hard-coded index in both
        /// fillPropertiesCheckbox and buttonOk_Click, so those two index lists must stay in the
        /// same order.
        /// </summary>
        CheckBox[] propertyCheckbox;

        private System.ComponentModel.IContainer components = null;

        public Settings()
        {
            // This must come first, because fillPropertiesCheckbox reads PropertiesgroupBox and
            // toolTip1, which are created here; reversing the order would throw a
            // NullReferenceException.
            InitializeComponent();

            // The load and save code index slots 0 through 22 directly, so NumberLatticeProperties
            // below 23 throws IndexOutOfRangeException. Slots above 22 get a checkbox that is
            // neither loaded from nor saved to any flag.
            this.propertyCheckbox = new CheckBox[Constants.NumberLatticeProperties];

            fillPropertiesCheckbox();

        }

        private void fillPropertiesCheckbox()
        {
            for (int z = 0; z < Constants.NumberLatticeProperties; z++)
            {
                propertyCheckbox[z] = new CheckBox();
                propertyCheckbox[z].Text = Constants.labelLatticeProperties[z];
                toolTip1.SetToolTip(propertyCheckbox[z], Constants.tagsLatticeProperties[z]);
                // Rows split 90% of the group box height evenly, with x at 5% of its width. With
                // the designer size 244x448 and a count of 23, each box is 219x17, x is 12, and
                // row z sits at y = 425.6*(z+0.75)/23, so row 0 lands at 13 and rows are about
                // 18.5 pixels apart.
                propertyCheckbox[z].Size = new System.Drawing.Size((int)(PropertiesgroupBox.Size.Width * 0.9), (int)(PropertiesgroupBox.Size.Height * 0.9 / Constants.NumberLatticeProperties));
                propertyCheckbox[z].Location = new System.Drawing.Point((int)(PropertiesgroupBox.Size.Width * 0.05), (int)(PropertiesgroupBox.Size.Height * 0.95 * ((z + 0.75) / Constants.NumberLatticeProperties)));

                PropertiesgroupBox.Controls.Add(propertyCheckbox[z]);
            }
            // This overwrites whatever the new checkboxes start with, so the dialog always opens
            // showing the live Constants values.
            propertyCheckbox[0].Checked = Constants.isRankedEnabled;
            propertyCheckbox[1].Checked = Constants.upperSemiModularEnabled;
            propertyCheckbox[2].Checked = Constants.lowerSemiModularEnabled;
            propertyCheckbox[3].Checked = Constants.modularEnabled;
            propertyCheckbox[4].Checked = Constants.distributiveEnabled;
            propertyCheckbox[5].Checked = Constants.semiDistributiveEnabled;
            propertyCheckbox[6].Checked = Constants.complementedEnabled;
            propertyCheckbox[7].Checked = Constants.uniquelyComplementedEnabled;
            propertyCheckbox[8].Checked = Constants.pseudoComplementedEnabled;
            propertyCheckbox[9].Checked = Constants.relativelyComplementedEnabled;
            propertyCheckbox[10].Checked = Constants.uniquelyRelativelyComplementedEnabled;
            propertyCheckbox[11].Checked = Constants.sectionallyComplementedEnabled;
            propertyCheckbox[12].Checked = Constants.atomisticEnabled;
            propertyCheckbox[13].Checked = Constants.coAtomisticEnabled;
            propertyCheckbox[14].Checked = Constants.isAChainEnabled;
            propertyCheckbox[15].Checked = Constants.isAHierarchyEnabled;
            propertyCheckbox[16].Checked = Constants.WeakHierarchyEnabled;
            propertyCheckbox[17].Checked = Constants.isABooleanLatticeEnabled;
            propertyCheckbox[18].Checked = Constants.convexGeometryEnabled;
            propertyCheckbox[19].Checked = Constants.deltaStrongEnabled;
            propertyCheckbox[20].Checked = Constants.deltaHardEnabled;
            propertyCheckbox[21].Checked = Constants.dismantableEnabled;
            propertyCheckbox[22].Checked = Constants.SpernerPosetEnabled;

            // The designer marks these six checkboxes as checked; these lines replace that default
            // with the stored flags.
            checkBoxNeutralElements.Checked = Constants.neutralElementsEnabled;
            checkBoxStandardElements.Checked = Constants.standardElementsEnabled;
            checkBoxDistributiveElements.Checked = Constants.distributivePointsEnabled;
            checkBoxArticulationPoints.Checked = Constants.articulationPointsEnabled;
            checkBoxJoinPrime.Checked = Constants.joinPrimeEnabled;
            checkBoxMeetPrime.Checked = Constants.meetPrimeEnabled;
        }

        /// <summary>
        /// Every checkbox state is written to Constants, including ones the user left unchanged,
        /// and then the form closes.
        /// </summary>
        void buttonOk_Click(object sender, EventArgs e)
        {
            Constants.isRankedEnabled = propertyCheckbox[0].Checked;
            Constants.upperSemiModularEnabled = propertyCheckbox[1].Checked;
            Constants.lowerSemiModularEnabled = propertyCheckbox[2].Checked;
            Constants.modularEnabled = propertyCheckbox[3].Checked;
            Constants.distributiveEnabled = propertyCheckbox[4].Checked;
            Constants.semiDistributiveEnabled = propertyCheckbox[5].Checked;
            Constants.complementedEnabled = propertyCheckbox[6].Checked;
            Constants.uniquelyComplementedEnabled = propertyCheckbox[7].Checked;
            Constants.pseudoComplementedEnabled = propertyCheckbox[8].Checked;
            Constants.relativelyComplementedEnabled = propertyCheckbox[9].Checked;
            Constants.uniquelyRelativelyComplementedEnabled = propertyCheckbox[10].Checked;
            Constants.sectionallyComplementedEnabled = propertyCheckbox[11].Checked;
            Constants.atomisticEnabled = propertyCheckbox[12].Checked;
            Constants.coAtomisticEnabled = propertyCheckbox[13].Checked;
            Constants.isAChainEnabled = propertyCheckbox[14].Checked;
            Constants.isAHierarchyEnabled = propertyCheckbox[15].Checked;
            Constants.WeakHierarchyEnabled = propertyCheckbox[16].Checked;
            Constants.isABooleanLatticeEnabled = propertyCheckbox[17].Checked;
            Constants.convexGeometryEnabled = propertyCheckbox[18].Checked;
            Constants.deltaStrongEnabled = propertyCheckbox[19].Checked;
            Constants.deltaHardEnabled = propertyCheckbox[20].Checked;
            Constants.dismantableEnabled = propertyCheckbox[21].Checked;
            Constants.SpernerPosetEnabled = propertyCheckbox[22].Checked;

            Constants.neutralElementsEnabled = checkBoxNeutralElements.Checked;
            Constants.standardElementsEnabled = checkBoxStandardElements.Checked;
            Constants.distributivePointsEnabled = checkBoxDistributiveElements.Checked;
            Constants.articulationPointsEnabled = checkBoxArticulationPoints.Checked;
            Constants.joinPrimeEnabled = checkBoxJoinPrime.Checked;
            Constants.meetPrimeEnabled = checkBoxMeetPrime.Checked;

            this.Close();
        }

        /// <summary>
        /// Nothing is written back, so Constants keep their earlier values. Because the form's
        /// CancelButton is this button, pressing Esc runs this handler too.
        /// </summary>
        void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the checkbox states change here; Constants are updated only if Ok is pressed
        /// afterwards.
        /// </summary>
        void buttonAllLattice_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Constants.NumberLatticeProperties; i++)
                propertyCheckbox[i].Checked = true;                        
        }

        /// <summary>
        /// This mirrors buttonAllLattice_Click for the six designer-made element checkboxes.
        /// </summary>
        void buttonAllElements_Click(object sender, EventArgs e)
        {
            checkBoxNeutralElements.Checked = true;
            checkBoxStandardElements.Checked = true;
            checkBoxDistributiveElements.Checked = true;
            checkBoxArticulationPoints.Checked = true;
            checkBoxJoinPrime.Checked = true;
            checkBoxMeetPrime.Checked = true;
        }

        /// <summary>
        /// Like the All button, this clears only the checkboxes, and Cancel still restores nothing
        /// because Constants were never changed.
        /// </summary>
        void buttonNoneLattice_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Constants.NumberLatticeProperties; i++)
                propertyCheckbox[i].Checked = false;
        }

        /// <summary>
        /// This clears the same six element checkboxes that buttonAllElements_Click sets.
        /// </summary>
        void buttonNoneElements_Click(object sender, EventArgs e)
        {
            checkBoxNeutralElements.Checked = false;
            checkBoxStandardElements.Checked = false;
            checkBoxDistributiveElements.Checked = false;
            checkBoxArticulationPoints.Checked = false;
            checkBoxJoinPrime.Checked = false;
            checkBoxMeetPrime.Checked = false;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1, because the tooltip was created with this container, so
            // disposing it releases the tooltip. Controls added to Controls are disposed by
            // base.Dispose.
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
            this.components = new System.ComponentModel.Container();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.PropertiesgroupBox = new System.Windows.Forms.GroupBox();
            this.buttonNoneLattice = new System.Windows.Forms.Button();
            this.buttonAllLattice = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonNoneElements = new System.Windows.Forms.Button();
            this.buttonAllElements = new System.Windows.Forms.Button();
            this.checkBoxMeetPrime = new System.Windows.Forms.CheckBox();
            this.checkBoxJoinPrime = new System.Windows.Forms.CheckBox();
            this.checkBoxNeutralElements = new System.Windows.Forms.CheckBox();
            this.checkBoxStandardElements = new System.Windows.Forms.CheckBox();
            this.checkBoxDistributiveElements = new System.Windows.Forms.CheckBox();
            this.checkBoxArticulationPoints = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PropertiesgroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(347, 266);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(46, 33);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(399, 266);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(53, 33);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PropertiesgroupBox
            // 
            this.PropertiesgroupBox.Controls.Add(this.buttonNoneLattice);
            this.PropertiesgroupBox.Controls.Add(this.buttonAllLattice);
            this.PropertiesgroupBox.Location = new System.Drawing.Point(7, 5);
            this.PropertiesgroupBox.Name = "PropertiesgroupBox";
            this.PropertiesgroupBox.Size = new System.Drawing.Size(244, 448);
            this.PropertiesgroupBox.TabIndex = 2;
            this.PropertiesgroupBox.TabStop = false;
            this.PropertiesgroupBox.Text = "Lattice Properties";
            // 
            // buttonNoneLattice
            // 
            this.buttonNoneLattice.Image = global::LatticeCryptomorphisms.Properties.Resources.delete;
            this.buttonNoneLattice.Location = new System.Drawing.Point(191, 0);
            this.buttonNoneLattice.Name = "buttonNoneLattice";
            this.buttonNoneLattice.Size = new System.Drawing.Size(20, 20);
            this.buttonNoneLattice.TabIndex = 18;
            this.buttonNoneLattice.UseVisualStyleBackColor = true;
            this.buttonNoneLattice.Click += new System.EventHandler(this.buttonNoneLattice_Click);
            // 
            // buttonAllLattice
            // 
            this.buttonAllLattice.Image = global::LatticeCryptomorphisms.Properties.Resources.add_button;
            this.buttonAllLattice.Location = new System.Drawing.Point(167, 0);
            this.buttonAllLattice.Name = "buttonAllLattice";
            this.buttonAllLattice.Size = new System.Drawing.Size(20, 20);
            this.buttonAllLattice.TabIndex = 17;
            this.buttonAllLattice.UseVisualStyleBackColor = true;
            this.buttonAllLattice.Click += new System.EventHandler(this.buttonAllLattice_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonNoneElements);
            this.groupBox2.Controls.Add(this.buttonAllElements);
            this.groupBox2.Controls.Add(this.checkBoxMeetPrime);
            this.groupBox2.Controls.Add(this.checkBoxJoinPrime);
            this.groupBox2.Controls.Add(this.checkBoxNeutralElements);
            this.groupBox2.Controls.Add(this.checkBoxStandardElements);
            this.groupBox2.Controls.Add(this.checkBoxDistributiveElements);
            this.groupBox2.Controls.Add(this.checkBoxArticulationPoints);
            this.groupBox2.Location = new System.Drawing.Point(257, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 202);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Elements Properties";
            // 
            // buttonNoneElements
            // 
            this.buttonNoneElements.Image = global::LatticeCryptomorphisms.Properties.Resources.delete;
            this.buttonNoneElements.Location = new System.Drawing.Point(191, -1);
            this.buttonNoneElements.Name = "buttonNoneElements";
            this.buttonNoneElements.Size = new System.Drawing.Size(20, 20);
            this.buttonNoneElements.TabIndex = 20;
            this.buttonNoneElements.UseVisualStyleBackColor = true;
            this.buttonNoneElements.Click += new System.EventHandler(this.buttonNoneElements_Click);
            // 
            // buttonAllElements
            // 
            this.buttonAllElements.Image = global::LatticeCryptomorphisms.Properties.Resources.add_button;
            this.buttonAllElements.Location = new System.Drawing.Point(168, -1);
            this.buttonAllElements.Name = "buttonAllElements";
            this.buttonAllElements.Size = new System.Drawing.Size(20, 20);
            this.buttonAllElements.TabIndex = 19;
            this.buttonAllElements.UseVisualStyleBackColor = true;
            this.buttonAllElements.Click += new System.EventHandler(this.buttonAllElements_Click);
            // 
            // checkBoxMeetPrime
            // 
            this.checkBoxMeetPrime.AutoSize = true;
            this.checkBoxMeetPrime.Checked = true;
            this.checkBoxMeetPrime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMeetPrime.Location = new System.Drawing.Point(22, 164);
            this.checkBoxMeetPrime.Name = "checkBoxMeetPrime";
            this.checkBoxMeetPrime.Size = new System.Drawing.Size(79, 17);
            this.checkBoxMeetPrime.TabIndex = 19;
            this.checkBoxMeetPrime.Text = "Meet Prime";
            this.checkBoxMeetPrime.UseVisualStyleBackColor = true;
            // 
            // checkBoxJoinPrime
            // 
            this.checkBoxJoinPrime.AutoSize = true;
            this.checkBoxJoinPrime.Checked = true;
            this.checkBoxJoinPrime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxJoinPrime.Location = new System.Drawing.Point(22, 140);
            this.checkBoxJoinPrime.Name = "checkBoxJoinPrime";
            this.checkBoxJoinPrime.Size = new System.Drawing.Size(74, 17);
            this.checkBoxJoinPrime.TabIndex = 18;
            this.checkBoxJoinPrime.Text = "Join Prime";
            this.checkBoxJoinPrime.UseVisualStyleBackColor = true;
            // 
            // checkBoxNeutralElements
            // 
            this.checkBoxNeutralElements.AutoSize = true;
            this.checkBoxNeutralElements.Checked = true;
            this.checkBoxNeutralElements.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNeutralElements.Location = new System.Drawing.Point(21, 112);
            this.checkBoxNeutralElements.Name = "checkBoxNeutralElements";
            this.checkBoxNeutralElements.Size = new System.Drawing.Size(106, 17);
            this.checkBoxNeutralElements.TabIndex = 17;
            this.checkBoxNeutralElements.Text = "Neutral Elements";
            this.checkBoxNeutralElements.UseVisualStyleBackColor = true;
            // 
            // checkBoxStandardElements
            // 
            this.checkBoxStandardElements.AutoSize = true;
            this.checkBoxStandardElements.Checked = true;
            this.checkBoxStandardElements.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandardElements.Location = new System.Drawing.Point(21, 88);
            this.checkBoxStandardElements.Name = "checkBoxStandardElements";
            this.checkBoxStandardElements.Size = new System.Drawing.Size(115, 17);
            this.checkBoxStandardElements.TabIndex = 16;
            this.checkBoxStandardElements.Text = "Standard Elements";
            this.checkBoxStandardElements.UseVisualStyleBackColor = true;
            // 
            // checkBoxDistributiveElements
            // 
            this.checkBoxDistributiveElements.AutoSize = true;
            this.checkBoxDistributiveElements.Checked = true;
            this.checkBoxDistributiveElements.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDistributiveElements.Location = new System.Drawing.Point(21, 64);
            this.checkBoxDistributiveElements.Name = "checkBoxDistributiveElements";
            this.checkBoxDistributiveElements.Size = new System.Drawing.Size(124, 17);
            this.checkBoxDistributiveElements.TabIndex = 15;
            this.checkBoxDistributiveElements.Text = "Distributive Elements";
            this.checkBoxDistributiveElements.UseVisualStyleBackColor = true;
            // 
            // checkBoxArticulationPoints
            // 
            this.checkBoxArticulationPoints.AutoSize = true;
            this.checkBoxArticulationPoints.Checked = true;
            this.checkBoxArticulationPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxArticulationPoints.Location = new System.Drawing.Point(21, 40);
            this.checkBoxArticulationPoints.Name = "checkBoxArticulationPoints";
            this.checkBoxArticulationPoints.Size = new System.Drawing.Size(110, 17);
            this.checkBoxArticulationPoints.TabIndex = 14;
            this.checkBoxArticulationPoints.Text = "Articulation Points";
            this.checkBoxArticulationPoints.UseVisualStyleBackColor = true;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(536, 465);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.PropertiesgroupBox);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Name = "Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.PropertiesgroupBox.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// These designer fields stay null until InitializeComponent assigns them, which is why the
        /// constructor calls it before any other setup.
        /// </summary>
        private Button buttonOk;
        private Button buttonCancel;
        private GroupBox PropertiesgroupBox;
        private GroupBox groupBox2;
        private CheckBox checkBoxNeutralElements;
        private CheckBox checkBoxStandardElements;
        private CheckBox checkBoxDistributiveElements;
        private CheckBox checkBoxArticulationPoints;
        private CheckBox checkBoxMeetPrime;
        private CheckBox checkBoxJoinPrime;
        private Button buttonNoneLattice;
        private Button buttonAllLattice;
        private Button buttonNoneElements;
        private Button buttonAllElements;
        private ToolTip toolTip1;
        #endregion
    }
}
