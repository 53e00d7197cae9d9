using System.Reflection;
using System.Windows.Forms;
using Xunit;

// the tests share the main window's static lattice and the settings in Constants
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LatticeCryptomorphisms.Tests
{
    // Drives the main window as a user does: the size of the context, a click on each cell to change, Compute.
    static class Window
    {
        /// <summary>
        /// A new window is shown before its controls are driven.
        /// </summary>
        public static Form1 Compute(params string[] rows)
        {
            Form1 form = new Form1();
            form.Show();
            return Compute(form, rows);
        }

        public static Form1 Compute(Form1 form, params string[] rows)
        {
            // rows[i][j] is 'X' when object i + 1 has attribute j
            Find<NumericUpDown>(form, "numericUpDownObjects").Value = rows.Length;
            // rows must be non-empty, and every row as long as the first.
            Find<NumericUpDown>(form, "numericUpDownAttributes").Value = rows[0].Length;
            DataGridView grid = Find<DataGridView>(form, "dataGridViewContext");
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < rows[i].Length; j++)
                    if ((rows[i][j] == 'X') != ((string)grid[j, i].Value == Constants.Yes))
                        Click(grid, j, i);
            Find<Button>(form, "buttonCompute").PerformClick();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls. Throws when no control has the name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Click(DataGridView grid, int column, int row)
        {
            // a user's click on a cell raises CellClick through this method of the grid
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        public static void Settings(Form1 form, params string[] clicks)
        {
            // presses the Settings button and, in the dialog it opens, clicks each button or check box named or labelled in clicks
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open is Settings)
                    {
                        // Stopped first, so no further tick runs while the clicks are made.
                        timer.Stop();
                        foreach (string click in clicks)
                        {
                            Control control = Named(open, click);
                            if (control is CheckBox)
                                ((CheckBox)control).Checked = !((CheckBox)control).Checked;
                            else
                                ((Button)control).PerformClick();
                        }
                        // OK or Cancel may close the dialog and change OpenForms, so the
                        // enumeration must not go on.
                        return;
                    }
            };
            timer.Start();
            Find<Button>(form, "buttonSettings").PerformClick();
            timer.Dispose();
        }

        static Control Named(Control parent, string name)
        {
            foreach (Control control in parent.Controls)
            {
                // Depth-first, so the first control whose name or text matches wins. Null when
                // none does.
                if ((control.Name == name) || (control.Text == name))
                    return control;
                Control inside = Named(control, name);
                if (inside != null)
                    return inside;
            }
            return null;
        }

        public static string Property(Form1 form, string label)
        {
            // the value shown beside a label of the lattice property table
            foreach (DataGridViewRow row in Find<DataGridView>(form, "dataGridViewLatticeProperties").Rows)
                if ((string)row.Cells[0].Value == label)
                    return (string)row.Cells[1].Value;
            return null;
        }
    }
}
