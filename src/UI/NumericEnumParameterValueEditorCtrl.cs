/*
 * A user control for editing a list of numeric enum entries (value, keyword, description) and
 * picking one as the default. The entries live in a BindingList bound to a read-only grid, and the
 * text boxes and buttons act as a small state machine. Selecting a row shows it read-only. New
 * entry clears the selection and unlocks the boxes, and Save appends an entry and selects it. When
 * AllowDefaultValueSelectionOnly is set, the buttons stay disabled and only the default checkbox
 * can change anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WorkParamConfigTool.Utils;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;

namespace WorkParamConfigTool.UI
{
    public partial class NumericEnumParameterValueEditorCtrl : UserControl
    {
        /// <summary>
        /// Backing store for the grid; because it is a BindingList, entries added by Save show up
        /// in the grid without a manual refresh.
        /// </summary>
        private BindingList<DoubleEnumValue> _numParamEnumValueList = new BindingList<DoubleEnumValue>();
        public IList<DoubleEnumValue> Values
        {
            get
            {
                // Returns a fresh List so callers can change the result without touching the bound
                // list or the grid.
                return new List<DoubleEnumValue>(_numParamEnumValueList);
            }
            set
            {
                // Clearing first means assigning null leaves the control empty; in that case the
                // Delete button and column sizes are left as they were.
                _numParamEnumValueList.Clear();
                if (value != null)
                {
                    foreach (var item in value)
                        _numParamEnumValueList.Add(item);

                    // Delete is enabled only if editing is allowed and at least one entry exists.
                    bDeleteEnumEntry.Enabled = !AllowDefaultValueSelectionOnly && _numParamEnumValueList.Any();
                    dgvNumParamEnumValues.AutoResizeColumns();
                }
            }
        }

        public DoubleEnumValue DefaultValue { get; set; }

        private bool _allowDefaultValueSelectionOnly;
        public bool AllowDefaultValueSelectionOnly
        {
            get
            {
                return _allowDefaultValueSelectionOnly;
            }
            set
            {
                _allowDefaultValueSelectionOnly = value;

                // Both branches disable Save and Delete; the mode only decides whether New entry
                // can start an addition.
                if (_allowDefaultValueSelectionOnly)
                {
                    bSaveEnumEntry.Enabled = false;
                    bNewEnumEntry.Enabled = false;
                    bDeleteEnumEntry.Enabled = false;
                }
                else
                {
                    bSaveEnumEntry.Enabled = false;
                    bNewEnumEntry.Enabled = true;
                    bDeleteEnumEntry.Enabled = false;
                }
            }
        }

        public NumericEnumParameterValueEditorCtrl()
        {
            InitializeComponent();

            CreateNumParamEnumValueGrid();

            dgvNumParamEnumValues.DataSource = _numParamEnumValueList;

            // Delete is shown or hidden once, at construction, from the Policy setting.
            bDeleteEnumEntry.Visible = Policy.AllowDelete;

            dgvNumParamEnumValues.RowStateChanged += dgvNumParamEnumValues_RowStateChanged;

            cbMakeEnumValueDefault.CheckedChanged += cbMakeEnumValueDefault_CheckedChanged;
        }

        private void cbMakeEnumValueDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing happens unless the box is checked and a row is selected; the selected row's
            // bound item becomes DefaultValue.
            if (cbMakeEnumValueDefault.Checked && dgvNumParamEnumValues.SelectedRows.Count > 0)
            {
                DefaultValue = (DoubleEnumValue)dgvNumParamEnumValues.SelectedRows[0].DataBoundItem;
                // Disabling the box after it is checked means the default cannot be cleared from
                // here, only moved by checking it on another row.
                cbMakeEnumValueDefault.Enabled = false;

            }
        }

        private void dgvNumParamEnumValues_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // This fires whenever a row's Selected flag changes, both on selection and on
            // deselection, and it loads that row into the read-only text boxes.
            if ((e.StateChanged & DataGridViewElementStates.Selected) != 0)
            {
                var enumValue = (DoubleEnumValue)e.Row.DataBoundItem;

                tbNumParamKeyword.Text = enumValue.Keyword;
                tbNumParamKeyword.Enabled = false;
                tbNumParamValue.Text = enumValue.Value.ToString();
                bNewEnumEntry.Enabled = !AllowDefaultValueSelectionOnly;
                tbNumParamValue.Enabled = false;
                bSaveEnumEntry.Enabled = false;

                var isDefaultValue = (enumValue == DefaultValue);

                cbMakeEnumValueDefault.Checked = isDefaultValue;
                // The checkbox reflects whether this row is the current default and is locked when
                // it is.
                cbMakeEnumValueDefault.Enabled = !isDefaultValue;
            }
        }

        private void CreateNumParamEnumValueGrid()
        {
            // With auto-generation off, only the three columns added below appear, each bound by
            // property name.
            dgvNumParamEnumValues.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn();
            valueColumn.HeaderText = "Value";
            valueColumn.DataPropertyName = "Value";

            dgvNumParamEnumValues.Columns.Add(valueColumn);

            DataGridViewTextBoxColumn keywordColumn = new DataGridViewTextBoxColumn();
            keywordColumn.HeaderText = "Keyword";
            keywordColumn.DataPropertyName = "Keyword";
            dgvNumParamEnumValues.Columns.Add(keywordColumn);

            var descriptionColumn = new DataGridViewTextBoxColumn
            {
                HeaderText = "Description",
                DataPropertyName = "Description"
            };
            dgvNumParamEnumValues.Columns.Add(descriptionColumn);
        }

        private void bNewEnumEntry_Click(object sender, EventArgs e)
        {
            // Clearing the selection and disabling New puts the control in adding mode; Save uses
            // the disabled New button as its flag.
            dgvNumParamEnumValues.ClearSelection();

            bNewEnumEntry.Enabled = false;
            bSaveEnumEntry.Enabled = true;
            tbNumParamValue.Enabled = true;
            tbNumParamKeyword.Enabled = true;

            tbNumParamValue.Text = "";
            tbNumParamKeyword.Text = "";
        }

        private void bSaveEnumEntry_Click(object sender, EventArgs e)
        {
            if (!IsNumParamValueValid())
            {
                MessageBox.Show("Entered value is not a number");

                return;
            }

            // Save acts only in adding mode; once a row is selected, New is enabled again and Save
            // does nothing.
            if (!bNewEnumEntry.Enabled)
            {
                // Duplicates are found by parsed double equality, so typing "1.0" when 1 already
                // exists is rejected.
                if (_numParamEnumValueList.Any(item => item.Value == double.Parse(tbNumParamValue.Text)))
                {
                    MessageBox.Show("This value is already used. Provide another value.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                var val = double.Parse(tbNumParamValue.Text);

                var newValue = new DoubleEnumValue
                {
                    Value = val,
                    Keyword = tbNumParamKeyword.Text
                };

                try
                {
                    _numParamEnumValueList.Add(newValue);
                    // Selecting the new last row raises RowStateChanged, which locks the text
                    // boxes and shows the saved entry.
                    dgvNumParamEnumValues.Rows[dgvNumParamEnumValues.Rows.Count - 1].Selected = true;
                    if (!bDeleteEnumEntry.Enabled)
                    {
                        bDeleteEnumEntry.Enabled = true;
                    }

                    bNewEnumEntry.Enabled = true;
                    bSaveEnumEntry.Enabled = false;
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }

        private bool IsNumParamValueValid()
        {
            double result = 0;
            var value = tbNumParamValue.Text;

            // Blank or whitespace text is rejected before TryParse; the parsed result is thrown
            // away.
            return !string.IsNullOrWhiteSpace(value) && double.TryParse(value, out result);
        }

        private void tbNumParamValue_Validating(object sender, CancelEventArgs e)
        {
            if (IsNumParamValueValid())
            {
                errorProvider1.SetError(tbNumParamValue, "");
            }
            else
            {
                errorProvider1.SetError(tbNumParamValue, "Please enter a number");
                // Cancelling validation keeps focus in the value box until it holds a number.
                e.Cancel = true;
            }
        }
    }
}
