// Stand-in for VCL's DBGrids and DBCtrls units (Borland.Vcl): TDBGrid on a Windows Forms
// DataGridView showing its data source's records with their calculated fields, the selected
// row being the dataset's current record, and TDBNavigator moving through the records.
// Written from the callers in src and the views.
using System;
using System.ComponentModel;
using System.Drawing;
using WinForms = System.Windows.Forms;

namespace Borland.Vcl
{
    /// <summary>A control fed by a data source: it hears when the records or the cursor change.</summary>
    public abstract class TDBControl : TWinControl
    {
        private TDataSource FDataSource;

        protected TDBControl(Component AOwner) : base(AOwner) { }

        public TDataSource DataSource
        {
            get { return FDataSource; }
            set
            {
                if (FDataSource != null) FDataSource.DataChange -= DataChange;
                FDataSource = value;
                if (FDataSource != null) FDataSource.DataChange += DataChange;
                DataChange(true);
            }
        }

        /// <summary>The data source's dataset when it is open, else null.</summary>
        protected TDataSet DataSet
        {
            get { return FDataSource != null && FDataSource.DataSet != null && FDataSource.DataSet.Active ? FDataSource.DataSet : null; }
        }

        protected abstract void DataChange(bool ARows);

        protected override void Destroy()
        {
            if (FDataSource != null) FDataSource.DataChange -= DataChange;
            base.Destroy();
        }
    }

    public class TDBGrid : TDBControl
    {
        private bool FFilling;

        public TDBGrid(Component AOwner) : base(AOwner) { }

        private WinForms.DataGridView Grid { get { return (WinForms.DataGridView)Control; } }
        public bool ReadOnly { get { return Grid.ReadOnly; } set { Grid.ReadOnly = value; } }

        protected override WinForms.Control CreateControl()
        {
            // The grid starts read-only in this stub, unlike VCL's TDBGrid, whose ReadOnly
            // defaults to false and which lets the user edit the records.
            WinForms.DataGridView grid = new WinForms.DataGridView
            {
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                MultiSelect = false,
                SelectionMode = WinForms.DataGridViewSelectionMode.FullRowSelect,
                RowHeadersWidth = 24,
                AutoSizeColumnsMode = WinForms.DataGridViewAutoSizeColumnsMode.AllCells,
                BackgroundColor = SystemColors.Window
            };
            grid.SelectionChanged += (s, e) =>
            {
                TDataSet dataSet = DataSet;
                if (FFilling || dataSet == null || grid.CurrentRow == null) return;
                TApplication.Invoke(() => dataSet.RecNo = grid.CurrentRow.Index + 1);
            };
            return grid;
        }

        /// <summary>Fills the rows again when the records changed, then selects the current record.</summary>
        protected override void DataChange(bool ARows)
        {
            TDataSet dataSet = DataSet;
            WinForms.DataGridView grid = Grid;
            if (grid.IsDisposed) return;
            FFilling = true;
            try
            {
                if (ARows || dataSet == null)
                {
                    grid.Rows.Clear();
                    grid.Columns.Clear();
                    if (dataSet == null) return;
                    foreach (TField field in dataSet.FieldList)
                    {
                        int column = grid.Columns.Add(field.FieldName, field.DisplayLabel);
                        grid.Columns[column].Visible = field.Visible;
                        grid.Columns[column].SortMode = WinForms.DataGridViewColumnSortMode.NotSortable;
                    }
                    for (int i = 0; i < dataSet.RecordsCount; i++) grid.Rows.Add(DisplayRow(dataSet, i));
                }
                if (dataSet.RecNo > 0 && dataSet.RecNo <= grid.Rows.Count && grid.Columns.Count > 0
                    && (grid.CurrentRow == null || grid.CurrentRow.Index != dataSet.RecNo - 1))
                {
                    WinForms.DataGridViewRow row = grid.Rows[dataSet.RecNo - 1];
                    int cell = 0;
                    while (cell < grid.Columns.Count - 1 && !grid.Columns[cell].Visible) cell++;
                    grid.CurrentCell = row.Cells[cell];
                    row.Selected = true;
                }
            }
            finally { FFilling = false; }
        }

        /// <summary>The text of each field of a record, the calculated ones computed for it.</summary>
        private static object[] DisplayRow(TDataSet ADataSet, int ARecNo)
        {
            object[] record = ADataSet.ReadRecord(ARecNo);
            object[] cells = new object[record.Length];
            for (int i = 0; i < record.Length; i++)
            {
                object value = record[i];
                cells[i] = value == null ? "" : value is byte[] ? "(BLOB)" : value is bool ? ((bool)value ? "True" : "False") : Convert.ToString(value);
            }
            return cells;
        }
    }

    [Flags]
    public enum TNavigateBtn { nbFirst = 1, nbPrior = 2, nbNext = 4, nbLast = 8, nbInsert = 16, nbDelete = 32, nbEdit = 64, nbPost = 128, nbCancel = 256, nbRefresh = 512 }

    /// <summary>Buttons moving the data source's dataset to its first, prior, next and last record.</summary>
    public class TDBNavigator : TDBControl
    {
        /// <summary>
        /// This stub's navigator has only the first, prior, next and last buttons; VCL's also has
        /// insert, delete, edit, post, cancel and refresh buttons.
        /// </summary>
        private readonly WinForms.Button[] FButtons = new WinForms.Button[4];

        public TDBNavigator(Component AOwner) : base(AOwner) { }

        protected override WinForms.Control CreateControl()
        {
            WinForms.TableLayoutPanel panel = new WinForms.TableLayoutPanel { ColumnCount = 4, RowCount = 1, Size = new Size(160, 25) };
            string[] captions = { "|<", "<", ">", ">|" };
            Action<TDataSet>[] moves = { d => d.First(), d => d.Prior(), d => d.Next(), d => d.Last() };
            for (int i = 0; i < 4; i++)
            {
                Action<TDataSet> move = moves[i];
                FButtons[i] = new WinForms.Button { Text = captions[i], Dock = WinForms.DockStyle.Fill, Margin = WinForms.Padding.Empty, Enabled = false };
                FButtons[i].Click += (s, e) => { TDataSet dataSet = DataSet; if (dataSet != null) TApplication.Invoke(() => move(dataSet)); };
                panel.ColumnStyles.Add(new WinForms.ColumnStyle(WinForms.SizeType.Percent, 25));
                panel.Controls.Add(FButtons[i], i, 0);
            }
            return panel;
        }

        /// <summary>Enables the buttons that can move from the current record.</summary>
        protected override void DataChange(bool ARows)
        {
            if (Control.IsDisposed) return;
            TDataSet dataSet = DataSet;
            bool back = dataSet != null && dataSet.RecNo > 1, forth = dataSet != null && dataSet.RecNo < dataSet.RecordsCount;
            FButtons[0].Enabled = FButtons[1].Enabled = back;
            FButtons[2].Enabled = FButtons[3].Enabled = forth;
        }

        /// <summary>Presses a button as the user would (nbFirst, nbPrior, nbNext or nbLast).</summary>
        public void BtnClick(TNavigateBtn AIndex)
        {
            // Any other button value does nothing here, whereas VCL's BtnClick carries out that
            // button's action on the dataset.
            int index = Array.IndexOf(new[] { TNavigateBtn.nbFirst, TNavigateBtn.nbPrior, TNavigateBtn.nbNext, TNavigateBtn.nbLast }, AIndex);
            if (index >= 0 && FButtons[index].Enabled) FButtons[index].PerformClick();
        }
    }
}
