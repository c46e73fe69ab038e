/*
 * Lets the user list, add, edit and delete job custom info fields. The fields are loaded from the
 * DAO into a BindingList that is bound to a read-only grid, so adding to or removing from the list
 * updates the grid. Selecting a row loads its values into the editor controls below the grid. New
 * entry clears those controls, and Save writes them back through the same DAO. The enabled state
 * of the New entry button doubles as the mode: disabled means Save creates a new field, and
 * enabled means Save updates the selected one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model.Treatment;
using DentalDB.Config;
using DentalDB.DataAccess.Model;

namespace WorkParamConfigTool.UI.CustomInfoFieldAdministration
{
    public partial class CustomInfoFieldsForm : Form
    {
        #region Fields
        /// <summary>
        /// Data source of the grid, so rows follow this list and each row's DataBoundItem is one of
        /// its items.
        /// </summary>
        private BindingList<JobCustomInfoField> _customInfoFields;
        private DAOFactory _daoFactory;
        #endregion

        #region Constructor
        public CustomInfoFieldsForm()
        {
            InitializeComponent();

            // Builds its own DAO factory from the default work parameters; every load, save and
            // delete in this form goes through it.
            _daoFactory = DAOFactory.CreateFromWorkParams(WorkParamsInfo.Default);
            _customInfoFields = new BindingList<JobCustomInfoField>(_daoFactory.JobCustomInfoFieldDAO.GetItems());

            dgvCustomInfoFields.Rows.Clear();
            // Turned off so the grid shows only the two columns added below, bound by property
            // name, instead of one column per public property.
            dgvCustomInfoFields.AutoGenerateColumns = false;
            var shortNameColumn = new DataGridViewTextBoxColumn();
            shortNameColumn.HeaderText = "Short name";
            shortNameColumn.DataPropertyName = "ShortName";
            dgvCustomInfoFields.Columns.Add(shortNameColumn);

            var descriptionColumn = new DataGridViewTextBoxColumn();
            descriptionColumn.HeaderText = "Description";
            descriptionColumn.DataPropertyName = "Description";
            dgvCustomInfoFields.Columns.Add(descriptionColumn);

            dgvCustomInfoFields.DataSource = _customInfoFields;
            bDelete.Enabled = _customInfoFields.Count != 0;

            dgvCustomInfoFields.AutoResizeColumns();
            // The form starts with no row selected and New entry disabled, which puts it in
            // new-entry mode until a row is picked.
            dgvCustomInfoFields.ClearSelection();
            bNewEntry.Enabled = false;
            bDelete.Enabled = false;

            bDelete.Visible = Utils.Policy.AllowDelete;

            // The designer leaves Keep history unchecked, and CheckedChanged does not fire for
            // that initial state, so the history controls are hidden here directly.
            UpdateHistorySettings();
        }
        #endregion

        #region New entry button
        private void bNewEntry_Click(object sender, EventArgs e)
        {

            // Clearing a selection raises SelectionChanged, which disables Save and the
            // checkboxes; the lines after this call enable them again, so they must stay after it.
            dgvCustomInfoFields.ClearSelection();
            bNewEntry.Enabled = false;
            tbShortName.Enabled = true;
            tbShortName.Text = "";
            cbIsRequired.Enabled = true;
            cbIsRequired.Checked = false;
            nudHistorySize.Value = ApplicationSettings.JobCustomInfoFieldHistorySize;
            cbKeepHistory.Enabled = true;
            cbKeepHistory.Checked = false;
            cbUseLastEnteredAsDefault.Enabled = true;
            cbUseLastEnteredAsDefault.Checked = false;
            // Setting Checked to false raises no event if it was already false, so the history
            // controls are refreshed here directly.
            UpdateHistorySettings();
            bSave.Enabled = true;
        }
        #endregion

        #region Save button
        private void bSave_Click(object sender, EventArgs e)
        {
            if (tbShortName.Text.Length == 0)
            {
                MessageBox.Show("Custom info field short name cannot be empty");
                return;
            }

            if (!Utils.Helper.IsValidShortName(tbShortName.Text))
            {
                MessageBox.Show(Utils.Helper.ValidShortNameDescription);
                return;
            }

            JobCustomInfoField customInfo = null;
            // New entry is disabled at start and after New entry is clicked, and enabled once a
            // row is selected or a save succeeds.
            bool isNewEntry = !bNewEntry.Enabled;
            if (isNewEntry)
            {
                customInfo = new JobCustomInfoField();
                customInfo.ShortName = tbShortName.Text;
                customInfo.IsRequired = cbIsRequired.Checked;
                customInfo.KeepHistory = cbKeepHistory.Checked;
                // The spinner keeps its defaults of no decimal places and a minimum of 0, so its
                // value is a whole non-negative number for this cast.
                customInfo.HistorySize = (uint)nudHistorySize.Value;
                customInfo.UseLastEnteredAsDefaultValue = cbUseLastEnteredAsDefault.Checked;
            }
            else
            {
                // In edit mode, New entry was enabled by SelectionChanged, which does so only with
                // a row selected, so this row is the field shown in the editor.
                customInfo = dgvCustomInfoFields.SelectedRows[0].DataBoundItem as JobCustomInfoField;
                customInfo.ShortName = tbShortName.Text;
                customInfo.IsRequired = cbIsRequired.Checked;
                customInfo.KeepHistory = cbKeepHistory.Checked;
                customInfo.UseLastEnteredAsDefaultValue = cbUseLastEnteredAsDefault.Checked;
                customInfo.HistorySize = (uint)nudHistorySize.Value;
            }

            try
            {
                // ok, do it
                _daoFactory.JobCustomInfoFieldDAO.Save(customInfo);
                if (isNewEntry)
                {
                    // Added only after the DAO save returns. The BindingList appends it, so it
                    // becomes the last grid row, and selecting that row raises SelectionChanged,
                    // which loads the field back and locks its short name.
                    _customInfoFields.Add(customInfo);
                    dgvCustomInfoFields.Rows[dgvCustomInfoFields.Rows.Count - 1].Selected = true;
                }

                if (!bDelete.Enabled)
                {
                    bDelete.Enabled = true;
                }

                // Returns the form to edit mode, so the next Save updates the selected row instead
                // of adding another.
                bNewEntry.Enabled = true;
            }
            catch (Exception E)
            {
                string msg = E.ToString();
                // An exception whose text contains this phrase is reported as a duplicate short
                // name, and any other failure shows the whole exception text. New entry stays as
                // it was, so after a failed new entry the user can change the name and save again.
                if (msg.Contains("Abort due to constraint violation"))
                {
                    string duplicateKeyMessage = string.Format("The short name \"{0}\" already exists.\n Choose another name.", tbShortName.Text);
                    MessageBox.Show(duplicateKeyMessage);
                }
                else
                {
                    MessageBox.Show(msg);
                }
            }
        }
        #endregion

        #region Close button
        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Delete button
        private void bDelete_Click(object sender, EventArgs e)
        {
            if (dgvCustomInfoFields.SelectedRows.Count <= 0)
            {
                return;
            }

            JobCustomInfoField customInfoField = dgvCustomInfoFields.SelectedRows[0].DataBoundItem as JobCustomInfoField;

            _daoFactory.JobCustomInfoFieldDAO.DeleteItem(customInfoField);
            _customInfoFields.Remove(customInfoField);
            // Mono selects the neighbour while removing the row, reading the shifted list; select
            // it once more, so that the editor loads the row shown as selected.
            if (dgvCustomInfoFields.SelectedRows.Count > 0)
            {
                DataGridViewRow neighbour = dgvCustomInfoFields.SelectedRows[0];
                dgvCustomInfoFields.ClearSelection();
                neighbour.Selected = true;
            }

            // SelectionChanged with no selection does not clear the name box, so the box is
            // cleared here once the list is empty.
            if (dgvCustomInfoFields.Rows.Count == 0)
            {
                tbShortName.Text = "";
                bDelete.Enabled = false;
            }
        }
        #endregion

        private void CustomInfoFieldsForm_Load(object sender, EventArgs e)
        {
            // Starts the editor empty with no row selected when the form is shown.
            tbShortName.Text = "";
            dgvCustomInfoFields.ClearSelection();
        }

        /// <summary>
        /// A null bound item leaves the controls as they were.
        /// </summary>
        private void dgvCustomInfoFields_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvCustomInfoFields.SelectedRows.Count > 0)
            {
                JobCustomInfoField field = dgvCustomInfoFields.SelectedRows[0].DataBoundItem as JobCustomInfoField;
                if (field == null)
                {
                    return;
                }
                bNewEntry.Enabled = true;
                bDelete.Enabled = true;
                cbIsRequired.Enabled = true;
                cbIsRequired.Checked = field.IsRequired;
                bSave.Enabled = true;
                tbShortName.Text = field.ShortName;
                tbShortName.Enabled = false;

                cbKeepHistory.Enabled = true;
                cbKeepHistory.Checked = field.KeepHistory;
                // A uint converts implicitly to decimal. The spinner keeps its default maximum of
                // 100, and a value outside its range makes this assignment throw.
                nudHistorySize.Value = field.HistorySize;

                cbUseLastEnteredAsDefault.Enabled = true;
                cbUseLastEnteredAsDefault.Checked = field.UseLastEnteredAsDefaultValue;
            }
            else if (dgvCustomInfoFields.SelectedRows.Count == 0)
            {
                // With no selection, the editor is locked and reset to defaults. Unchecking Keep
                // history raises CheckedChanged if it was checked, which hides the history
                // controls.
                bSave.Enabled = false;
                cbIsRequired.Enabled = false;
                cbIsRequired.Checked = false;
                bDelete.Enabled = false;

                cbKeepHistory.Enabled = false;
                cbKeepHistory.Checked = false;
                cbUseLastEnteredAsDefault.Enabled = false;
                cbUseLastEnteredAsDefault.Checked = false;
                nudHistorySize.Value = ApplicationSettings.JobCustomInfoFieldHistorySize;
            }
        }

        private void cbIsRequired_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The history size label, the spinner and the default-value checkbox apply only to fields
        /// that keep history, so all three follow Keep history.
        /// </summary>
        private void UpdateHistorySettings()
        {
            lHistorySize.Visible = cbKeepHistory.Checked;
            cbUseLastEnteredAsDefault.Visible = cbKeepHistory.Checked;
            nudHistorySize.Visible = cbKeepHistory.Checked;
        }

        private void cbKeepHistory_CheckedChanged(object sender, EventArgs e)
        {
            UpdateHistorySettings();
        }

    }
}
