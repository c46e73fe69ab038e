/*
 * Shows the stored treatment parameters in the left grid and, for the selected one, its values in
 * the right grid, plus two combo boxes that pick the default value for a single jaw and for both
 * jaws. Selecting a parameter row binds the values grid and rebuilds both combo lists through
 * UpdateDefaultCandidates. Each change (new parameter, new value, delete, checkbox toggle, default
 * choice) is saved at once through TreatmentParameterDAO. Code that sets a combo's selection
 * detaches SelectedValueChanged first, so only user choices reach DefaultValueUpdater, which turns
 * the shared placeholder item into null before saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using TextualTreatmentParameterBindingList = System.ComponentModel.BindingList<DentalDB.Base.WorkParameters.Model.Treatment.TextualTreatmentParameter>;

using DentalDB.Base.WorkParameters.Model.Treatment;
using DentalDB.Base.WorkParameters.DAO;

using System.Collections.Generic;

using WorkParamConfigTool.Utils;

using TextualTreatmentParameterValueBindingList = System.ComponentModel.BindingList<DentalDB.Base.WorkParameters.Model.Treatment.TextualTreatmentParameterValue>;

namespace WorkParamConfigTool.UI.TreatmentParameterAdministration
{
    public partial class TreatmentParamsForm : Form
    {
		/// <summary>
		/// Shared single instance put at index 0 of both candidate lists. DefaultValueUpdater
		/// compares by reference, so it must always be this same object; choosing it stores null as
		/// the default.
		/// </summary>
		private static readonly TextualTreatmentParameterValue EMPTY_PLACEHOLDER = new TextualTreatmentParameterValue { ShortName = " -- enforce selection --" };

        /// <summary>
        /// Replaced on every UpdateDefaultCandidates call. The single-jaw list leaves out values
        /// whose DisabledOnSingleJaw is set, while the both-jaws list holds every value.
        /// </summary>
        private TextualTreatmentParameterValueBindingList _possibleDefaultValuesSingleJaw = new TextualTreatmentParameterValueBindingList();
        private TextualTreatmentParameterValueBindingList _possibleDefaultValuesBothJaws = new TextualTreatmentParameterValueBindingList();

        /// <summary>
        /// Keyed by parameter short name: filled from each loaded parameter's DefaultValue, set to
        /// null for a new parameter, and removed on delete. Dictionary.Add throws on a duplicate or
        /// null short name among the loaded parameters.
        /// </summary>
        private IDictionary<string, TextualTreatmentParameterValue> _defaultValuesTable = new Dictionary<string, TextualTreatmentParameterValue>();

        /// <summary>
        /// Bound as the parameters grid's DataSource. Adds and removes go through it so the grid
        /// follows, and bSaveParam_Click searches it for duplicate names.
        /// </summary>
        private readonly TextualTreatmentParameterBindingList _paramList;

        private readonly DAOFactory _daoFactory;

        /// <summary>
        /// One-shot flag: when set, the dirty-state handler clears it and returns without acting.
        /// </summary>
        private bool _ignoreCurrentCellDirtyStateChanged;

        /// <summary>
        /// InitializeComponent must run first because every control used below is created there.
        /// </summary>
        public TreatmentParamsForm(DAOFactory daoFactory)
        {
            InitializeComponent();
            
            _daoFactory = daoFactory;


            // Parameters are loaded once. Later edits change this list and the DAO side by side
            // rather than reloading.
            _paramList = new TextualTreatmentParameterBindingList(_daoFactory.TreatmentParameterDAO.GetItems());
            // With column generation off, the grid shows only the two columns added here, each
            // bound through DataPropertyName.
            dgvTreatmentParameters.AutoGenerateColumns = false;
            dgvTreatmentParameters.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Short name", DataPropertyName = "ShortName" });
            dgvTreatmentParameters.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Description", DataPropertyName = "Description" });
            // Subscribed before binding: Mono selects row 0 on binding, and UpdateDefaultCandidates
            // then unsubscribes and subscribes again, so each combo keeps one subscription.
            cbDefaultForSingleJaw.SelectedValueChanged += SelectedValueChanged;
            cbDefaultValueBothJaws.SelectedValueChanged += SelectedValueChanged;
            dgvTreatmentParameters.DataSource = _paramList;

            foreach (var p in _paramList)
            {
				_defaultValuesTable.Add(p.ShortName, p.DefaultValue);
            }

            // Delete is enabled only if rows exist. New stays disabled until a row selection
            // enables it in dgvTreatmentParameters_RowStateChanged.
            bDeleteParam.Enabled = _paramList.Count != 0;
            dgvTreatmentParameters.AutoResizeColumns();
            bNewParam.Enabled = false;

            dgvParamValues.AutoGenerateColumns = false;

            // Both events reach one handler, which reads grid.CurrentCell, so it acts on whichever
            // cell is current rather than on the event arguments.
            dgvParamValues.CurrentCellDirtyStateChanged += dgvParamValues_CurrentCellDirtyStateChanged;
            // Mono's checkbox cell toggles on a content click (or Space) without reporting the cell dirty.
            dgvParamValues.CellContentClick += dgvParamValues_CurrentCellDirtyStateChanged;

            // Column order matters: the dirty-state handler finds the DisabledOnSingleJaw checkbox
            // by ColumnIndex == 2, so a column inserted before it would break that check. The
            // short name is read-only here, while the description can be edited in the grid.
            dgvParamValues.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Short name", DataPropertyName = "ShortName", ReadOnly = true });
            dgvParamValues.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Description", DataPropertyName = "Description" });
            dgvParamValues.Columns.Add(new DataGridViewCheckBoxColumn
            {
                HeaderText = "DisabledOnSingleJaw",
                DataPropertyName = "DisabledOnSingleJaw",
                TrueValue = true,
                FalseValue = false
            });
            dgvParamValues.AutoResizeColumns();

            bNewParamValue.Enabled = false;

            // Only visibility follows the policy; the Enabled state of both buttons is still
            // switched by the handlers.
            bDeleteParam.Visible = Policy.AllowDelete;
            bDeleteParamValue.Visible = Policy.AllowDelete;

            cbDefaultForSingleJaw.DisplayMember = "Description";
            cbDefaultValueBothJaws.DisplayMember = "Description";
        }

        /// <summary>
        /// Ignores senders that are not combo boxes and items that are not parameter values. The
        /// target default is chosen by comparing the sender with cbDefaultForSingleJaw by
        /// reference.
        /// </summary>
        private void SelectedValueChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;
            if (comboBox == null)
            {
                return;
            }
            if (!(comboBox.SelectedItem is TextualTreatmentParameterValue textualTreatmentParameterValue))
            {
                return;
            }

            DefaultValueUpdater(textualTreatmentParameterValue, comboBox == cbDefaultForSingleJaw);
        }

        /// <summary>
        /// Writes the chosen value onto the parameter bound to the current row and saves it. For
        /// example, picking the placeholder in the both-jaws combo sets DefaultValueOnBothJaws to
        /// null and saves.
        /// </summary>
        private void DefaultValueUpdater(TextualTreatmentParameterValue newValue, bool setDefaultForSingleInsteadForBoth)
        {
            var row = dgvTreatmentParameters.CurrentRow;
            if (row == null)
            {
                return;
            }

            var param = row.DataBoundItem as TextualTreatmentParameter;
            if (param != null)
            {
                // Reference comparison with the shared placeholder; any real value is stored as
                // is.
                var val = newValue == EMPTY_PLACEHOLDER ? null : newValue;

                if (setDefaultForSingleInsteadForBoth)
                {
                    param.DefaultValue = val;
                }
                else
                {
                    param.DefaultValueOnBothJaws = val;
                }
            }

            _daoFactory.TreatmentParameterDAO.Save(param);
        }

        /// <summary>
        /// Acts only on the DisabledOnSingleJaw checkbox. If the pending tick would disable the
        /// current single-jaw default, it asks first. On No the edit is cancelled; on Yes the
        /// default is cleared and the combo shows the placeholder. Either way after a Yes or a
        /// harmless toggle, the edit is committed, the parameter saved and the combo lists rebuilt,
        /// so the single-jaw list drops or regains that value.
        /// </summary>
        private void dgvParamValues_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_ignoreCurrentCellDirtyStateChanged)
            {
                _ignoreCurrentCellDirtyStateChanged = false;  // Only use this flag once
                return;
            }

            var grid = (DataGridView)sender;
            var cell = grid.CurrentCell;
            // RowIndex >= 0 skips the header row; column 2 is the checkbox column added in the
            // constructor.
            if (cell.RowIndex >= 0 && cell.ColumnIndex == 2)
            {
                // Requires a selected parameter row, which is the one whose values the grid
                // currently shows.
                var param = dgvTreatmentParameters.SelectedRows[0].DataBoundItem as TextualTreatmentParameter;
                var value =
                    (TextualTreatmentParameterValue)dgvParamValues.Rows[cell.RowIndex].DataBoundItem;

                // EditedFormattedValue is the pending, uncommitted tick. With default A, ticking A
                // prompts; ticking B, or unticking A, commits without a prompt.
                if (Convert.ToBoolean(cell.EditedFormattedValue) && param.DefaultValue == value)
                {
                    var result =
                        MessageBox.Show(
                            string.Format("Parameter value '{0}' is used as default value on single jaw, disabling this value on single jaw, would require to choose different default value. Do you want to continue?", value.Description),
                            "Warning", MessageBoxButtons.YesNo);

                    if (result != DialogResult.Yes)
                    {
                        _ignoreCurrentCellDirtyStateChanged = true; // Don't Commit the edit. and stop the event from refiring
                        dgvParamValues.CancelEdit();
                        // Mono's CancelEdit neither raises that event nor drops the checkbox's
                        // toggled state: the tick would stay shown and the next click be swallowed.
                        _ignoreCurrentCellDirtyStateChanged = false;
                        ((IDataGridViewEditingCell)cell).EditingCellValueChanged = false;
                        return;
                    }

                    // Cleared in memory only; the Save call after the commit persists it.
                    param.DefaultValue = null;
                    // Detached so that showing the placeholder does not run DefaultValueUpdater
                    // and save a second time.
                    cbDefaultForSingleJaw.SelectedValueChanged -= SelectedValueChanged;
                    cbDefaultForSingleJaw.SelectedItem = EMPTY_PLACEHOLDER;
                    cbDefaultForSingleJaw.SelectedValueChanged += SelectedValueChanged;
                }
                // Pushes the checkbox state into the bound value before Save and
                // UpdateDefaultCandidates read DisabledOnSingleJaw.
                dgvParamValues.CommitEdit(DataGridViewDataErrorContexts.Commit); // Update the dataGridView value.
                _daoFactory.TreatmentParameterDAO.Save(param);
                UpdateDefaultCandidates(param);
            }
        }

        /// <summary>
        /// Runs when a parameter row's Selected state changes. It locks the short-name box,
        /// disables Save, binds the row's values and rebuilds the combos. With no values it
        /// prepares the value panel for a new entry; otherwise it selects row 0, which fills the
        /// value panel through dgvParamValues_RowStateChanged.
        /// </summary>
        private void dgvTreatmentParameters_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if ((e.StateChanged & DataGridViewElementStates.Selected) != 0)
            {
                var selectedParam = e.Row.DataBoundItem as TextualTreatmentParameter;

                bNewParam.Enabled = true;
                bDeleteParam.Enabled = true;
                bSaveParam.Enabled = false;

                tBParamShortName.Text = selectedParam.ShortName;
                tBParamShortName.Enabled = false;

                var paramValueList = selectedParam.ParameterValueList;

                // A fresh BindingContext gives the values grid its own currency manager, apart
                // from the form's shared one. Set before binding: Mono's grid does not stop listening
                // to the old context's manager, so each added or removed value would reach it twice.
                dgvParamValues.BindingContext = new BindingContext();

                // BindingList built from an IList wraps that list rather than copying it, so
                // values added or removed through the grid land in ParameterValueList itself,
                // which the later Save calls rely on.
                dgvParamValues.DataSource = new BindingList<TextualTreatmentParameterValue>(paramValueList);

                UpdateDefaultCandidates(selectedParam);

                if (dgvParamValues.Rows.Count == 0)
                {
                    tBParamValueShortName.Text = "";
                    tBParamValueShortName.Enabled = false;

                    bDeleteParamValue.Enabled = false;
                    bNewParamValue.Enabled = true;
                    bSaveParamValue.Enabled = false;

                    return;
                }

                dgvParamValues.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Rebinds the values grid and rebuilds both candidate lists, then restores the stored
        /// defaults with handlers detached, so restoring does not save. Example: with values A, B
        /// (disabled on single jaw) and C, the single-jaw list is [placeholder, A, C] and the
        /// both-jaws list is [placeholder, A, B, C].
        /// </summary>
        private void UpdateDefaultCandidates(TextualTreatmentParameter param)
        {

            var paramValueList = param.ParameterValueList;
            dgvParamValues.DataSource = new BindingList<TextualTreatmentParameterValue>(paramValueList);
            _possibleDefaultValuesSingleJaw =
                new TextualTreatmentParameterValueBindingList(
                    paramValueList.Where(v => !v.DisabledOnSingleJaw).ToList());

            _possibleDefaultValuesSingleJaw.Insert(0, EMPTY_PLACEHOLDER);

            cbDefaultForSingleJaw.SelectedValueChanged -= SelectedValueChanged;
            cbDefaultForSingleJaw.DataSource = _possibleDefaultValuesSingleJaw;
            // A null default is shown as the placeholder.
            cbDefaultForSingleJaw.SelectedItem = param.DefaultValue ?? EMPTY_PLACEHOLDER;
            cbDefaultForSingleJaw.SelectedValueChanged += SelectedValueChanged;

            _possibleDefaultValuesBothJaws =
                new TextualTreatmentParameterValueBindingList(new List<TextualTreatmentParameterValue>(paramValueList));
            _possibleDefaultValuesBothJaws.Insert(0, EMPTY_PLACEHOLDER);


            cbDefaultValueBothJaws.SelectedValueChanged -= SelectedValueChanged;
            cbDefaultValueBothJaws.DataSource = _possibleDefaultValuesBothJaws;
            cbDefaultValueBothJaws.SelectedItem = param.DefaultValueOnBothJaws ?? EMPTY_PLACEHOLDER;
            cbDefaultValueBothJaws.SelectedValueChanged += SelectedValueChanged;

        }

        /// <summary>
        /// Switches to entry mode for a new parameter: the name box is unlocked and only Save is
        /// enabled. The values grid is unbound and the value buttons disabled until the parameter
        /// is saved.
        /// </summary>
        private void bNewParam_Click(object sender, EventArgs e)
        {
            dgvTreatmentParameters.ClearSelection();

            bNewParam.Enabled = false;
            bDeleteParam.Enabled = false;
            bSaveParam.Enabled = true;

            tBParamShortName.Enabled = true;
            tBParamShortName.Text = "";

            dgvParamValues.DataSource = null;

            tBParamValueShortName.Text = "";
            tBParamValueShortName.Enabled = false;

            bDeleteParamValue.Enabled = false;
            bNewParamValue.Enabled = false;
        }

        /// <summary>
        /// Rejects an empty name, a name failing Helper.IsValidShortName, and an exact duplicate.
        /// The == check is ordinal and case-sensitive, so "Abc" and "abc" can both exist. The
        /// parameter is saved through the DAO before it joins the bound list.
        /// </summary>
        private void bSaveParam_Click(object sender, EventArgs e)
        {
            var shortName = tBParamShortName.Text;

            if (shortName.Length == 0)
            {
                MessageBox.Show("Empty names are not allowed!");
                return;
            }

            if (!Helper.IsValidShortName(shortName))
            {
                MessageBox.Show(Helper.ValidShortNameDescription);
                return;
            }

            var existParamCount =
                _paramList.Count(
                    currParam =>
                        currParam.ShortName == shortName);
            if (existParamCount > 0)
            {
                MessageBox.Show("Textual parameter with this name already exists");
                return;
            }

            var newParam = new TextualTreatmentParameter
            {
                ShortName = shortName,
                ParameterValueList = new List<TextualTreatmentParameterValue>()
            };

            _daoFactory.TreatmentParameterDAO.Save(newParam);
            _paramList.Add(newParam);

			_defaultValuesTable[newParam.ShortName] = null;

            // Add appends, so the new parameter is the last row. Selecting it runs
            // dgvTreatmentParameters_RowStateChanged, which binds its empty value list.
            dgvTreatmentParameters.Rows[dgvTreatmentParameters.Rows.Count - 1].Selected = true;

            bNewParamValue.Enabled = true;
            tBParamValueShortName.Text = "";
            tBParamValueShortName.Enabled = false;
        }

        /// <summary>
        /// Removes the parameter from the bound list and the DAO, then selects a neighbour. With 5
        /// rows, deleting index 4 leaves 4, and 4 &gt;= 4 selects row 3; deleting index 1 selects
        /// the new row 1, the former row 2.
        /// </summary>
        private void bDeleteParam_Click(object sender, EventArgs e)
        {
            if (dgvTreatmentParameters.SelectedRows.Count == 0)
            {
                return;
            }

            if (!Helper.ConfirmDangerousOperation())
                return;

            var deleteRow = dgvTreatmentParameters.SelectedRows[0];
            var deleteParam = deleteRow.DataBoundItem as TextualTreatmentParameter;

            // Taken before removal, since the row no longer exists afterwards.
            var index = dgvTreatmentParameters.Rows.IndexOf(deleteRow);

            (dgvTreatmentParameters.DataSource as IList<TextualTreatmentParameter>).Remove(deleteParam);
            _daoFactory.TreatmentParameterDAO.DeleteItem(deleteParam);

			_defaultValuesTable.Remove(deleteParam.ShortName);

            var rowCount = dgvTreatmentParameters.Rows.Count;

            if (rowCount > 0)
            {
                if (index >= rowCount)
                {
                    dgvTreatmentParameters.Rows[rowCount - 1].Selected = true;
                }

                else
                {
                    dgvTreatmentParameters.Rows[index].Selected = true;
                }
            }
        }

        /// <summary>
        /// Shows the selected value's short name, read-only. Delete is disabled when the grid has
        /// one row or fewer, so this button cannot remove a parameter's last value.
        /// </summary>
        private void dgvParamValues_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Mono reports a row added to the bound list once more before the row is bound.
            if ((e.StateChanged & DataGridViewElementStates.Selected) != 0 && e.Row.DataBoundItem != null)
            {
                var selectedParamValue = e.Row.DataBoundItem as TextualTreatmentParameterValue;

                bNewParamValue.Enabled = true;
                bDeleteParamValue.Enabled = true;
                bSaveParamValue.Enabled = false;

                tBParamValueShortName.Text = selectedParamValue.ShortName;
                tBParamValueShortName.Enabled = false;

                if (dgvParamValues.RowCount <= 1)
                {
                    bDeleteParamValue.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Entry mode for a new value: the name is typed into the unlocked box and only Save stays
        /// enabled.
        /// </summary>
        private void bNewParamValue_Click(object sender, EventArgs e)
        {
            dgvParamValues.ClearSelection();

            tBParamValueShortName.Enabled = true;
            tBParamValueShortName.Text = "";

            bDeleteParamValue.Enabled = false;
            bNewParamValue.Enabled = false;
            bSaveParamValue.Enabled = true;
        }

        /// <summary>
        /// Rejects an empty name or one already used among the selected parameter's values; names
        /// under other parameters do not count. The value is added through the grid's wrapping
        /// BindingList and so into ParameterValueList, and then the owning parameter is saved.
        /// </summary>
        private void bSaveParamValue_Click(object sender, EventArgs e)
        {
            var shortName = tBParamValueShortName.Text;

            if (shortName.Length == 0)
            {
                MessageBox.Show("Empty names are not allowed!");
                return;
            }

            var param = dgvTreatmentParameters.SelectedRows[0].DataBoundItem as TextualTreatmentParameter;

            var existParamValueCount =
                param.ParameterValueList.Count(
                    currValue =>
                        currValue.ShortName == shortName);
            if (existParamValueCount > 0)
            {
                MessageBox.Show("Textual parameter with this name already exists");
                return;
            }

            // The back-reference ties the new value to the parameter that is saved below.
            var newParamValue = new TextualTreatmentParameterValue { ShortName = shortName, Parameter = param };
            (dgvParamValues.DataSource as IList<TextualTreatmentParameterValue>).
                Add(newParamValue);

            _daoFactory.TreatmentParameterDAO.Save(param);
            // The default lists take the new value. Their rebinding of the values grid makes Mono
            // select row 0 as well, so that selection is cleared before the new row is selected.
            UpdateDefaultCandidates(param);
            dgvParamValues.ClearSelection();

            // Add appended the value, and UpdateDefaultCandidates rebinds from the same list, so
            // the new value is the last row.
            dgvParamValues.Rows[dgvParamValues.Rows.Count - 1].Selected = true;
        }

        /// <summary>
        /// Removes the selected value. Any default pointing at it is cleared before the save, and
        /// the combos are rebuilt so the deleted value is no longer offered. Then the same index or
        /// the last row is selected.
        /// </summary>
        private void bDeleteParamValue_Click(object sender, EventArgs e)
        {
            if (dgvParamValues.SelectedRows.Count == 0)
            {
                return;
            }

            if (!Helper.ConfirmDangerousOperation())
                return;

            var deleteRow = dgvParamValues.SelectedRows[0];
            var deleteParamValue = deleteRow.DataBoundItem as TextualTreatmentParameterValue;
            var index = dgvParamValues.Rows.IndexOf(deleteRow);

            (dgvParamValues.DataSource as IList<TextualTreatmentParameterValue>).
				Remove(deleteParamValue);
            var param = dgvTreatmentParameters.SelectedRows[0].DataBoundItem as TextualTreatmentParameter;
            // A default that was the deleted value falls back to the placeholder (none).
            if (param.DefaultValue == deleteParamValue)
            {
                param.DefaultValue = null;
            }
            if (param.DefaultValueOnBothJaws == deleteParamValue)
            {
                param.DefaultValueOnBothJaws = null;
            }

            _daoFactory.TreatmentParameterDAO.Save(param);
            UpdateDefaultCandidates(param);

            // Read after the rebind. With 3 values, deleting index 2 leaves 2, and row 1 is
            // selected.
            var rowCount = dgvParamValues.Rows.Count;
            // Mono has already selected a neighbour while removing the row, reading the shifted
            // list; clear that, so the selection below reaches dgvParamValues_RowStateChanged.
            dgvParamValues.ClearSelection();

            if (rowCount > 0)
            {
                if (index >= rowCount)
                {
                    dgvParamValues.Rows[rowCount - 1].Selected = true;
                }

                else
                {
                    dgvParamValues.Rows[index].Selected = true;
                }
            }

            else
            {
                // No values remain, so the panel returns to the state used for a parameter without
                // values.
                tBParamValueShortName.Text = "";
                tBParamValueShortName.Enabled = false;

                bDeleteParamValue.Enabled = false;
                bNewParamValue.Enabled = true;
                bSaveParamValue.Enabled = false;
            }
        }

        /// <summary>
        /// Closes the form; each change has already been saved as it was made.
        /// </summary>
        private void bCloseForm_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
