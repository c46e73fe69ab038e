/*
 * Edits one work type: its short name, connector and advanced flags, and which work parameters it
 * uses, with their default values. It saves the result through the DAO factory. The checked list
 * is bound to every parameter from WorkParameterDAO. For an existing work type, its parameters are
 * checked and its entries fill three grids (ranged numeric, textual, numeric enum); each grid row
 * is mapped back to its work-type parameter through a dictionary. Checking or unchecking a list
 * item adds or removes that row and dictionary entry. Code that changes check marks itself
 * detaches the ItemCheck handler first. On OK the dictionaries decide what the work type keeps,
 * the grid cells supply the values, and the work type is saved before the parent form is refreshed
 * and this form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;

namespace WorkParamConfigTool
{
    public partial class WorkParamsPropertyForm : Form, ILabView
    {
        /// <summary>
        /// Used to load all parameters, delete a parameter, check whether a parameter is in use and
        /// save the work type.
        /// </summary>
        private DAOFactory _daoFactory;
        /// <summary>
        /// Each of the three dictionaries maps a work-type parameter shown in a grid to its row.
        /// They decide what the save keeps, which row a painting handler colors, and which row an
        /// uncheck removes, so a row and its entry must always be added and removed together.
        /// </summary>
        private IDictionary<NumericWorkTypeParameter, DataGridViewRow> _numericParams = new Dictionary<NumericWorkTypeParameter, DataGridViewRow>();
        private IDictionary<TextualWorkTypeParameter, DataGridViewRow> _textualParams = new Dictionary<TextualWorkTypeParameter, DataGridViewRow>();
        private IDictionary<NumericEnumWorkTypeParameter, DataGridViewRow> _numericEnumParams = new Dictionary<NumericEnumWorkTypeParameter, DataGridViewRow>();

        /// <summary>
        /// Data source of the checked list. Parameters created or deleted through the child dialogs
        /// are added to or removed from this list, so the list shows them without reloading.
        /// </summary>
        private IList<AParameter> _workParams = new BindingList<AParameter>();
        /// <summary>
        /// Set only when the localization block in the constructor gets that far; the labels fall
        /// back to the designer texts otherwise.
        /// </summary>
        private ResourceManager rm;
        private ILabModel _model;
        private LabControl _control;
        /// <summary>
        /// For an existing entry this is the parent's selected work type, and grid edits are
        /// written onto it. For a new entry it is replaced by a fresh WorkType at the end of the
        /// constructor.
        /// </summary>
        private WorkType _selectedWorkType;
        private WorkParamsForm parent;
        private bool newEntry;
        /// <summary>
        /// The one delegate attached to ItemCheck. BindDefaultValues, UpdateDefaultValues and
        /// UpdateView remove it before changing check marks or rebinding and add it back
        /// afterwards, so those changes don't create grid rows.
        /// </summary>
        private ItemCheckEventHandler _itemCheckHandler;

        /// <summary>
        /// Order matters here: controls exist only after InitializeComponent; grid columns and the
        /// ItemCheck handler are set up before UpdateView binds the list; BindDefaultValues runs
        /// last, so the list items it checks by description are already present.
        /// </summary>
        public WorkParamsPropertyForm(ILabModel model, LabControl control, WorkParamsForm parent, bool newEntry, DAOFactory daoFactory)
        {
            _daoFactory = daoFactory;
            WireUp(control, model);
            InitializeComponent();
            try
            {
                // The Delete button is shown only when the policy allows deletion; the designer
                // hides it by default.
                bRemoveParameter.Visible = Utils.Policy.AllowDelete;
                // The culture name from the application settings becomes the thread's culture and
                // UI culture. The resource base name is built from it, and the strings are read
                // from the satellite assembly of that culture. If any step throws, the remaining
                // labels keep their designer texts.
                CultureInfo sessionCulture = new CultureInfo(DentalDB.Config.ApplicationSettings.Culture.CultureName);
                Thread.CurrentThread.CurrentCulture = sessionCulture;
                Thread.CurrentThread.CurrentUICulture = sessionCulture;
                rm = new ResourceManager("WorkParamConfigTool.mess.WorkParamsPropertyForm." + DentalDB.Config.ApplicationSettings.Culture.CultureName, Assembly.GetExecutingAssembly().GetSatelliteAssembly(sessionCulture));
                // Case-insensitive lookup lets keys such as "OK" match however the resource file
                // spells them.
                rm.IgnoreCase = true;
                lparams.Text = rm.GetString("paramlist");
                lWorkSN.Text = rm.GetString("shortname");
                bAddParam.Text = rm.GetString("add");
                bEditWorkParam.Text = rm.GetString("edit");
                bRemoveParameter.Text = rm.GetString("delete");
                bSaveWorkType.Text = rm.GetString("OK");
                bCancel.Text = rm.GetString("cancel");
                bRemoveMaterialSpecificValues.Text = rm.GetString("removematerialspecific");
            }
            catch { }

            this.parent = parent;
            this.newEntry = newEntry;
            _selectedWorkType = parent.SelectedWorkType;

            dgvNumericDefaultValues.AllowUserToAddRows = false;
            dgvNumericDefaultValues.AllowUserToDeleteRows = false;
            // Columns are defined here by hand, and rows are filled cell by cell, so the column
            // order below fixes the cell indices used throughout the form: 0 description, 1 value,
            // 2 min, 3 max, 4 step size.
            dgvNumericDefaultValues.AutoGenerateColumns = false;
            // The CellValidating handler is attached here and not in the designer; it keeps min ≤
            // value ≤ max and step alignment per row.
            dgvNumericDefaultValues.CellValidating += new DataGridViewCellValidatingEventHandler(dgvNumericDefaultValues_CellValidating);

            DataGridViewColumn col = new DataGridViewTextBoxColumn();

            col.Name = "Description";
            col.DataPropertyName = "Description";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.Programmatic;

            dgvNumericDefaultValues.Columns.Add(col);
            dgvNumericDefaultValues.Sort(col, ListSortDirection.Ascending);

            col = new DataGridViewTextBoxColumn();
            col.Name = "value";
            col.DataPropertyName = "Value";

            dgvNumericDefaultValues.Columns.Add(col);
            col.SortMode = DataGridViewColumnSortMode.Programmatic;

            col = new DataGridViewTextBoxColumn();
            col.Name = "min. value";
            col.DataPropertyName = "MinValue";

            dgvNumericDefaultValues.Columns.Add(col);
            col.SortMode = DataGridViewColumnSortMode.Programmatic;

            col = new DataGridViewTextBoxColumn();
            col.Name = "max. value";
            col.DataPropertyName = "MaxValue";

            dgvNumericDefaultValues.Columns.Add(col);
            col.SortMode = DataGridViewColumnSortMode.Programmatic;

            col = new DataGridViewTextBoxColumn();
            col.Name = "stepsize";
            col.DataPropertyName = "StepSize";

            dgvNumericDefaultValues.Columns.Add(col);

            // The textual grid has two columns: 0 is the read-only-looking description and 1 is a
            // combo box. AddTextualRow gives each row's combo cell its own list of values.
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "Description";
            col.DataPropertyName = "Description";

            dgvTextualDefaultValues.Columns.Add(col);
            dgvTextualDefaultValues.Sort(col, ListSortDirection.Ascending);

            col.SortMode = DataGridViewColumnSortMode.Programmatic;

            DataGridViewComboBoxColumn cbcol = new DataGridViewComboBoxColumn();
            cbcol.ReadOnly = false;
            cbcol.DataPropertyName = "ParameterList";
            cbcol.HeaderText = "Value";
            cbcol.DisplayMember = "Description";
            cbcol.SortMode = DataGridViewColumnSortMode.Programmatic;

            dgvTextualDefaultValues.Columns.Add(cbcol);
            dgvTextualDefaultValues.AutoGenerateColumns = false;
            // With a DataError handler attached, the grid doesn't show its own error dialog when a
            // combo value can't be displayed or committed.
            dgvTextualDefaultValues.DataError += dgvTextualDefaultValues_DataError;
            dgvTextualDefaultValues.EditingControlShowing += dgvTextualDefaultValues_EditingControlShowing;
            dgvTextualDefaultValues.CellValueChanged += dgvTextualDefaultValues_CellValueChanged;

            InitNumericEnumTable();

            _itemCheckHandler = new ItemCheckEventHandler(CLBWorkParams_ItemCheck);
            CLBWorkParams.ItemCheck += _itemCheckHandler;

            // The list must be bound before any check marks are set, because BindDefaultValues
            // finds items by their display text.
            UpdateView();

            if (!newEntry)
            {
                tBWorkSN.Text = _selectedWorkType.ShortName;
                // short name is not editable for existing work types
                tBWorkSN.Enabled = false;
                cbSeparateGingivaScanPossible.Checked = _selectedWorkType.SeparateGingivaScanPossible;
                cbAutoConnector.Checked = _selectedWorkType.AutoConnector;
                cbConnectorPossible.Checked = _selectedWorkType.ConnectorPossible;
                cbConnectorCanConnectThrough.Checked = _selectedWorkType.ConnectorCanConnectThrough;
                cbExcludeForMultiDieMode.Checked = _selectedWorkType.ExcludeInMultiDieMode;
                cbRequiresAdvancedModule.Checked = _selectedWorkType.RequiresAdvancedModule;
                // Runs after the flag check boxes are set. It checks the work type's parameters in
                // the list and builds one grid row per parameter.
                BindDefaultValues();
            }
            else
            {
                // A new work type starts with empty grids and no checked items. Rows appear only
                // as the user checks parameters.
                _selectedWorkType = new WorkType();
            }
        }


        #region Table_Init

        /// <summary>
        /// Builds the enum grid: 0 shows the description, 1 shows the description of the current
        /// default, and 2 is a button column. AddNumericRow stores the parameter object itself in
        /// the button cell's value. Columns 0 and 1 are read-only, so the default can only change
        /// through the editor dialog.
        /// </summary>
        private void InitNumericEnumTable()
        {
            var col = new DataGridViewTextBoxColumn();
            col.HeaderText = "Description";
            col.DataPropertyName = "Description";
            col.ReadOnly = true;
            dgvNumericEnumParams.Columns.Add(col);

            var c = new DataGridViewTextBoxColumn();
            c.HeaderText = "Default value";
            c.DataPropertyName = "Value";
            c.ReadOnly = true;
            dgvNumericEnumParams.Columns.Add(c);

            var btn = new DataGridViewButtonColumn();
            btn.HeaderText = "Manage";
            btn.Text = "edit";
            dgvNumericEnumParams.Columns.Add(btn);

            dgvNumericEnumParams.CellFormatting += dgvNumericEnumParams_CellFormatting;
            dgvNumericEnumParams.CellContentClick += dgvNumericEnumParams_CellContentClick;

        }

        void dgvNumericEnumParams_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles the whole grid; header clicks (row -1) and clicks outside the button column
            // are ignored.
            var dgv = (DataGridView)sender;

            //check if we clicked on the button otherwise dont go any further
            if (!(dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0))
            {
                return;
            }

            // Column 2 carries the NumericEnumWorkTypeParameter placed there by AddNumericRow, so
            // the dialog edits that same object.
            var enumParam = (NumericEnumWorkTypeParameter)dgv.Rows[e.RowIndex].Cells[2].Value;

            var newForm = new UI.NumericEnumParameterValuesEditorWindow();


            newForm.Parameter = enumParam;
            newForm.StartPosition = FormStartPosition.CenterParent;


            // Changes are applied only on OK. The value list is replaced only when the dialog asks
            // to override the base values; the default is set in every OK case.
            if (newForm.ShowDialog() == DialogResult.OK)
            {
                if (newForm.OverrideBaseValues)
                {
                    enumParam.Values = newForm.Values;
                }

                // When the dialog returns no default, the first entry of its value list becomes
                // the default.
                enumParam.Value = newForm.DefaultValue ?? newForm.Values.First();

                // Only the text column needs refreshing: the parameter object in column 2 was
                // changed in place.
                dgv.Rows[e.RowIndex].Cells[1].Value = enumParam.Value.Description;
                dgv.Rows[e.RowIndex].Cells[2].Value = enumParam;

            }
        }

        void dgvNumericEnumParams_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The button cell's value is the parameter object, so its caption is forced to "edit"
            // instead of the object's text.
            if (e.ColumnIndex == 2)
            {
                var cell = dgvNumericEnumParams.Rows[e.RowIndex].Cells[e.ColumnIndex];
                e.Value = "edit";
            }
        }

        /// <summary>
        /// Tells whether value lies on the grid minValue + k·stepSize and returns the grid point
        /// reached by truncating toward zero. A step size of zero accepts any value and returns it
        /// unchanged.
        /// </summary>
        internal static bool IsValueMatchStepSize(decimal minValue, decimal value, decimal stepSize, out decimal nextMatching)
        {
            if (stepSize == 0)
            {
                nextMatching = value;
                return true;
            }

            // Example: min 0.5, value 1.3, step 0.25 gives rest 3.2, count 3, nextMatching 0.5 +
            // 0.75 = 1.25 and false. Value 1.5 gives rest 4 and true. Decimal arithmetic keeps
            // such fractions exact.
            decimal rest = (value - minValue) / stepSize;
            int count = (int)System.Math.Truncate(rest);
            nextMatching = minValue + count * stepSize;
            return rest == count;
        }

        #endregion
        #region Table_Events
        // validate values in cells: min. val < default val < max. val
        private void dgvNumericDefaultValues_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The column being edited supplies its pending text through FormattedValue. The other
            // three numbers come from the row's stored cells, where Convert.ToDecimal turns an
            // empty (null) cell into 0.
            decimal lowerBound = 0;
            decimal upperBound = 0;
            decimal value = 0;
            decimal stepSize = 0;
            decimal nextMatching = 0;
            String errMsg = String.Empty;
            bool checkStep = false;

            // Column 1 is the default value. It must parse and lie within min and max inclusive,
            // for example min 0 and max 10 reject 12. It is then checked against the step grid.
            if (e.ColumnIndex == 1)
            {
                lowerBound = Convert.ToDecimal(dgvNumericDefaultValues[2, e.RowIndex].Value);
                upperBound = Convert.ToDecimal(dgvNumericDefaultValues[3, e.RowIndex].Value);
                stepSize = Convert.ToDecimal(dgvNumericDefaultValues[4, e.RowIndex].Value);

                // Cancelling keeps the cell in edit mode with the rejected text, so the user must
                // correct it or leave the edit.
                if (!decimal.TryParse(e.FormattedValue.ToString(), out value))
                {
                    errMsg = "Value of the cell 'value' is not valid number.";
                    e.Cancel = true;
                    MessageBox.Show(errMsg);
                    return;
                }

                if (value < lowerBound || value > upperBound)
                {
                    errMsg = String.Format("Value {0} of the cell 'value' is outside of allowed bounds:\nlower bound : {1}\nupper bound {2})",
                        value,
                        lowerBound,
                        upperBound);
                    e.Cancel = true;
                }

                if (e.Cancel)
                {
                    MessageBox.Show(errMsg);
                    return;
                }

                checkStep = true;
            }

            // Column 2 is the minimum. It must not exceed the max or the current default, and
            // moving the min also moves the step grid, so alignment is checked again.
            if (e.ColumnIndex == 2)
            {
                upperBound = Convert.ToDecimal(dgvNumericDefaultValues[3, e.RowIndex].Value);
                value = Convert.ToDecimal(dgvNumericDefaultValues[1, e.RowIndex].Value);
                stepSize = Convert.ToDecimal(dgvNumericDefaultValues[4, e.RowIndex].Value);

                if (!decimal.TryParse(e.FormattedValue.ToString(), out lowerBound))
                {
                    errMsg = "Value of the cell 'minValue' is not valid number.";
                    e.Cancel = true;
                    MessageBox.Show(errMsg);
                    return;
                }

                if (lowerBound > upperBound)
                {
                    errMsg = "Value of the cell 'minValue' is larger then the maxValue.\nIt must be less or equal then the maxValue.";
                    e.Cancel = true;
                }

                // When both checks fail, this message replaces the earlier one; only one message
                // is shown.
                if (lowerBound > value)
                {
                    errMsg = "New minValue is greater then the default value. Please modify the default value first.";
                    e.Cancel = true;
                }

                if (e.Cancel)
                {
                    MessageBox.Show(errMsg);
                    return;
                }

                checkStep = true;
            }


            // Column 3 is the maximum. It must not fall below the min or the current default.
            if (e.ColumnIndex == 3)
            {
                lowerBound = Convert.ToDecimal(dgvNumericDefaultValues[2, e.RowIndex].Value);
                value = Convert.ToDecimal(dgvNumericDefaultValues[1, e.RowIndex].Value);
                stepSize = Convert.ToDecimal(dgvNumericDefaultValues[4, e.RowIndex].Value);

                if (!decimal.TryParse(e.FormattedValue.ToString(), out upperBound))
                {
                    errMsg = "Value of the cell 'maxValue' is not valid number.";
                    e.Cancel = true;
                    MessageBox.Show(errMsg);
                    return;
                }

                if (upperBound < lowerBound)
                {
                    errMsg = "Value of the cell 'maxValue' is smaller then the minValue.\nIt must be greater or equal then the maxValue.";
                    e.Cancel = true;
                }

                value = Convert.ToDecimal(dgvNumericDefaultValues[1, e.RowIndex].Value);

                if (upperBound < value)
                {
                    errMsg = "New maxValue is less then the default value. Please modify the default value first.";
                    e.Cancel = true;
                }

                if (e.Cancel)
                {
                    MessageBox.Show(errMsg);
                    return;
                }

                // Alignment depends only on min, value and step size, so changing the max can't
                // break it.
                checkStep = false;
            }

            // Column 4 is the step size. It must be positive and must leave at least one step
            // within the range: min 0, max 1 and step 1.5 is refused because 0 + 1.5 > 1.
            if (e.ColumnIndex == 4)
            {
                lowerBound = Convert.ToDecimal(dgvNumericDefaultValues[2, e.RowIndex].Value);
                upperBound = Convert.ToDecimal(dgvNumericDefaultValues[3, e.RowIndex].Value);
                value = Convert.ToDecimal(dgvNumericDefaultValues[1, e.RowIndex].Value);

                if (!decimal.TryParse(e.FormattedValue.ToString(), out stepSize))
                {
                    e.Cancel = true;
                    errMsg = "Value of the cell 'stepSize' is not valid number.";
                    MessageBox.Show(errMsg);
                    return;
                }

                if (stepSize <= 0)
                {
                    errMsg = "Only positive step sizes (>0) are allowed.";
                    e.Cancel = true;
                }

                if (lowerBound + stepSize > upperBound)
                {
                    errMsg = "Step size is to large, no steps will be allowed.";
                    e.Cancel = true;
                }

                if (e.Cancel)
                {
                    MessageBox.Show(errMsg);
                    return;
                }

                checkStep = true;
            }


            // Uses the pending number for the edited column and the stored ones for the rest.
            // Example: min 0, value 1 and a new step of 0.3 give rest 3.33, so the edit is refused
            // and 0.9 is offered.
            if (checkStep)
            {
                if (!IsValueMatchStepSize(lowerBound,
                                               value,
                                               stepSize,
                                               out nextMatching))
                {
                    MessageBox.Show(string.Format("Current value is not a multiple of step size, please set correct value.\nNext matching value is {0}", nextMatching));
                    e.Cancel = true;
                }
            }


        }

        private void dgvTextualDefaultValues_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var cellcombo = e.Control as DataGridViewComboBoxEditingControl;
            if (cellcombo != null)
            {
                // DropDownList lets the user only pick one of the row's values, never type free
                // text.
                cellcombo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        private void dgvTextualDefaultValues_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Display or commit errors in the textual grid are swallowed.
            e.Cancel = true;
        }

        /// <summary>
        /// Mono's combo cell ignores DisplayMember and ValueMember: a picked entry is committed as
        /// its text, so the text is turned back into the value with that description.
        /// </summary>
        private void dgvTextualDefaultValues_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var cell = dgvTextualDefaultValues[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
            if (cell != null && cell.Value is string)
            {
                // Matching is by exact description. When nothing matches, the cell becomes null,
                // and the save then stores a null value for that parameter.
                cell.Value = cell.Items.Cast<ParamTextValue>().FirstOrDefault(v => v.Description.Equals(cell.Value));
            }
        }
        #endregion
        #region Table_Binding
        /// <summary>
        /// Builds a textual row by hand, because every row needs its own set of allowed values. The
        /// row is registered in _textualParams, and Dictionary.Add throws if the same parameter
        /// object is added twice.
        /// </summary>
        private void AddTextualRow(TextualWorkTypeParameter param)
        {

            var row = new DataGridViewRow();
            var desc = new DataGridViewTextBoxCell();
            desc.Value = param.Description;
            var cboCell = new DataGridViewComboBoxCell();

            cboCell.AutoComplete = false;
            // The cell holds ParamTextValue objects, not their text, so the save can read the
            // chosen object back with an "as" cast.
            cboCell.ValueType = typeof(ParamTextValue);

            foreach (ParamTextValue item in param.ParameterList)
            {
                cboCell.Items.Add(item);
            }

            cboCell.Value = param.Value;
            cboCell.DisplayMember = "Description";
            cboCell.ValueMember = "Self";

            // The description cell comes first and the combo cell second, matching column indices
            // 0 and 1.
            row.Cells.AddRange(desc, cboCell);
            dgvTextualDefaultValues.Rows.Add(row);
            _textualParams.Add(param, row);
        }

        private void AddNumericRow(NumericWorkTypeParameter param)
        {
            DataGridViewRow row = new DataGridViewRow();
            // Cell values are given in column order 0-4, so Cells[1..4] later read value, min, max
            // and step size.
            row.CreateCells(dgvNumericDefaultValues, param.Description,
                                      param.Value,
                                      param.MinValue,
                                      param.MaxValue,
                                      param.StepSize);
            _numericParams.Add(param, row);
            dgvNumericDefaultValues.Rows.Add(row);
        }

        /// <summary>
        /// Overload for enum parameters: cell 1 shows the description of the current value, and
        /// cell 2 holds the parameter itself for the button handler.
        /// </summary>
        private void AddNumericRow(NumericEnumWorkTypeParameter param)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dgvNumericEnumParams, param.Description,
                                                  param.Value.Description,
                                                  param);
            _numericEnumParams.Add(param, row);
            dgvNumericEnumParams.Rows.Add(row);

        }


        /// <summary>
        /// First marks the work type's parameters in the list, with the handler detached so no rows
        /// are created twice. Then it clears the dictionaries and the numeric and textual grids and
        /// rebuilds all rows from the work type's own objects. Each description must exist in the
        /// list: FindStringExact returns -1 otherwise, and SetItemChecked rejects that index.
        /// </summary>
        private void BindDefaultValues()
        {
            CLBWorkParams.ItemCheck -= _itemCheckHandler;

            if (_selectedWorkType != null)
            {
                foreach (NumericWorkTypeParameter p in _selectedWorkType.NumericWorkTypeParameters)
                {
                    CLBWorkParams.SetItemChecked(CLBWorkParams.FindStringExact(p.Description), true);
                }

                foreach (NumericEnumWorkTypeParameter p in _selectedWorkType.NumericEnumWorkTypeParameters)
                {
                    CLBWorkParams.SetItemChecked(CLBWorkParams.FindStringExact(p.Description), true);
                }

                foreach (TextualWorkTypeParameter p in _selectedWorkType.TextualWorkTypeParameters)
                {
                    CLBWorkParams.SetItemChecked(CLBWorkParams.FindStringExact(p.Description), true);
                }
            }

            CLBWorkParams.ItemCheck += _itemCheckHandler;

            // The dictionary keys become the work type's own entries, so later edits made through
            // the grids or dialogs land on those objects.
            _textualParams.Clear();
            _numericParams.Clear();
            _numericEnumParams.Clear();

            dgvNumericDefaultValues.Rows.Clear();
            dgvTextualDefaultValues.Rows.Clear();

            // ADD NUMERIC PARAMS
            foreach (NumericWorkTypeParameter param in _selectedWorkType.NumericWorkTypeParameters)
            {
                AddNumericRow(param);
            }

            // ADD TEXTUAL PARAMS
            foreach (TextualWorkTypeParameter param in _selectedWorkType.TextualWorkTypeParameters)
            {
                AddTextualRow(param);
            }

            // ADD NUMERIC ENUM
            foreach (NumericEnumWorkTypeParameter param in _selectedWorkType.NumericEnumWorkTypeParameters)
            {
                AddNumericRow(param);
            }

        }


        /// <summary>
        /// Re-applies check marks from the three dictionaries after the bound list has changed, for
        /// example after a parameter was added or deleted. No rows are added because the handler is
        /// detached.
        /// </summary>
        private void UpdateDefaultValues()
        {
            CLBWorkParams.ItemCheck -= _itemCheckHandler;

            foreach (NumericWorkTypeParameter p in _numericParams.Keys)
            {
                CLBWorkParams.SetItemChecked(CLBWorkParams.FindStringExact(p.Description), true);
            }

            foreach (NumericEnumWorkTypeParameter p in _numericEnumParams.Keys)
            {
                CLBWorkParams.SetItemChecked(CLBWorkParams.FindStringExact(p.Description), true);
            }

            foreach (TextualWorkTypeParameter p in _textualParams.Keys)
            {
                CLBWorkParams.SetItemChecked(CLBWorkParams.FindStringExact(p.Description), true);
            }

            CLBWorkParams.ItemCheck += _itemCheckHandler;
        }
        #endregion
        /// <summary>
        /// Stores model and control and registers both with the control; the constructor calls this
        /// before InitializeComponent.
        /// </summary>
        private void WireUp(LabControl paramControl, ILabModel paramModel)
        {
            _model = paramModel;
            _control = paramControl;
            _control.SetModel(_model);
            _control.SetView(this);
        }
        /// <summary>
        /// Only the list is rebound; grids, dictionaries and check marks are left as they are.
        /// </summary>
        public void Update(ILabModel paramModel)
        {
            _model = paramModel;
            UpdateView();
        }

        public void UpdateView()
        {
            CLBWorkParams.ItemCheck -= _itemCheckHandler;
            BindWorkParameters();
            CLBWorkParams.ItemCheck += _itemCheckHandler;
        }

        private void BindWorkParameters()
        {

            // The DAO's items are wrapped in a new BindingList, so list changes made here (Add,
            // Remove) show in the checked list.
            _workParams = new BindingList<AParameter>(_daoFactory.WorkParameterDAO.GetItems());

            CLBWorkParams.DataSource = _workParams;
            // Items are displayed by Description, which is also the text FindStringExact matches
            // when check marks are set.
            CLBWorkParams.DisplayMember = "Description";
            CLBWorkParams.ValueMember = "ShortName";
        }

        #region Params_Events
        private void CLBWorkParams_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so e.NewValue is the state being
            // set. Indeterminate changes fall through both branches.
            AParameter currWorkParameter = (AParameter)CLBWorkParams.Items[e.Index];

            // Checking wraps the chosen parameter in a new work-type entry and adds its row to the
            // grid for its kind. The entry is added to the work type only on save.
            if (e.NewValue == CheckState.Checked)
            {
                if (currWorkParameter is NumericParameterRanged)
                {
                    var nparam = new NumericWorkTypeParameter();
                    nparam.Parameter = (currWorkParameter as NumericParameterRanged);

                    AddNumericRow(nparam);
                }
                else
                    if (currWorkParameter is NumericParameterEnumerative)
                    {

                        var nparam = new NumericEnumWorkTypeParameter();
                        nparam.Parameter = (currWorkParameter as NumericParameterEnumerative);

                        AddNumericRow(nparam);

                    }
                    else
                        if (currWorkParameter is TextualParameter)
                        {
                            var textpar = new TextualWorkTypeParameter();
                            textpar.Parameter = (currWorkParameter as TextualParameter);

                            AddTextualRow(textpar);
                        }
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                // Unchecking finds the entry whose wrapped parameter equals the list item and
                // removes both its row and its dictionary entry. If no entry matches, nothing
                // happens.
                if (currWorkParameter is NumericParameterRanged)
                {
                    NumericWorkTypeParameter remParam = null;
                    foreach (NumericWorkTypeParameter nparam in _numericParams.Keys)
                    {
                        if (nparam.Parameter.Equals(currWorkParameter))
                        {
                            remParam = nparam;
                            break;
                        }
                    }

                    if (remParam != null)
                    {
                        dgvNumericDefaultValues.Rows.Remove(_numericParams[remParam]);
                        _numericParams.Remove(remParam);
                    }
                }
                else
                        if (currWorkParameter is NumericParameterEnumerative)
                        {
                            NumericEnumWorkTypeParameter remParam =
                                     _numericEnumParams.Keys.FirstOrDefault(p => p.Parameter.Equals(currWorkParameter));

                            if (remParam != null)
                            {
                                dgvNumericEnumParams.Rows.Remove(_numericEnumParams[remParam]);
                                _numericEnumParams.Remove(remParam);
                            }
                        }
                        else
                            if (currWorkParameter is TextualParameter)
                            {
                                TextualWorkTypeParameter remParam = null;
                                foreach (TextualWorkTypeParameter tparam in _textualParams.Keys)
                                {
                                    if (tparam.Parameter.Equals(currWorkParameter))
                                    {
                                        remParam = tparam;
                                        break;
                                    }
                                }

                                if (remParam != null)
                                {
                                    dgvTextualDefaultValues.Rows.Remove(_textualParams[remParam]);
                                    _textualParams.Remove(remParam);
                                }
                            }
            }
        }

        private void bAddParam_Click(object sender, EventArgs e)
        {
            // Passing null opens the dialog for a new parameter; its WorkParameterUpdated event
            // feeds parameterForm_WorkParameterUpdated.
            UI.WorkParameterProperty parameterForm = new UI.WorkParameterProperty(null, _daoFactory);
            parameterForm.WorkParameterUpdated += new UI.WorkParameterProperty.WorkParameterUpdatedHandler(parameterForm_WorkParameterUpdated);
            parameterForm.ShowDialog(this);
        }

        private void parameterForm_WorkParameterUpdated(AParameter wp)
        {
            // A parameter not yet in the bound list is appended, and the check marks are then
            // restored. A known one updates its grid row instead.
            if (!_workParams.Contains(wp))
            {
                _workParams.Add(wp);
                UpdateDefaultValues();
            }
            else
            {
                // A ranged row is overwritten with the parameter's default, min, max, step size
                // and description, which replaces any values edited in that row. Enum parameters
                // have no branch here, so their rows are left unchanged.
                if (wp is NumericParameterRanged)
                {
                    NumericParameterRanged np = wp as NumericParameterRanged;

                    DataGridViewRow npRow = FindNumericParameterRow(np);

                    if (npRow != null)
                    {
                        npRow.Cells[1].Value = np.DefaultValue;
                        npRow.Cells[2].Value = np.MinValue;
                        npRow.Cells[3].Value = np.MaxValue;
                        npRow.Cells[4].Value = np.StepSize;
                        npRow.Cells[0].Value = np.Description;
                    }
                }
                else
                    if (wp is TextualParameter)
                    {
                        TextualParameter tp = wp as TextualParameter;
                        DataGridViewRow tpRow = FindTextualParameterRow(tp);

                        if (tpRow != null)
                        {
                            // The allowed values are replaced. The cell's current value is left as
                            // it was.
                            DataGridViewComboBoxCell cell = tpRow.Cells[1] as DataGridViewComboBoxCell;

                            cell.Items.Clear();
                            foreach (ParamTextValue item in tp.ParameterList)
                            {
                                cell.Items.Add(item);
                            }
                        }
                    }
            }
        }

        private DataGridViewRow FindNumericParameterRow(NumericParameter p)
        {
            var paramSet = new List<NumericWorkTypeParameter>(_numericParams.Keys);
            // Rows are matched by ShortName rather than by reference, so a changed copy of a
            // parameter coming back from the dialog still finds its row. The first match wins.
            var foundVal = paramSet.Find(pL => pL.Parameter.ShortName.Equals(p.ShortName));


            if (foundVal != null && _numericParams.ContainsKey(foundVal))
            {
                return _numericParams[foundVal];
            }

            return null;
        }

        private DataGridViewRow FindTextualParameterRow(TextualParameter p)
        {
            var paramSet = new List<TextualWorkTypeParameter>(_textualParams.Keys);
            var foundVal = paramSet.Find(pL => pL.Parameter.ShortName.Equals(p.ShortName));


            if (foundVal != null && _textualParams.ContainsKey(foundVal))
            {
                return _textualParams[foundVal];
            }

            return null;
        }

        private void bEditWorkParam_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection; otherwise the selected parameter is opened for
            // editing.
            if (CLBWorkParams.SelectedIndex != -1)
            {
                UI.WorkParameterProperty parameterForm = new UI.WorkParameterProperty(CLBWorkParams.SelectedItem as AParameter, _daoFactory);
                parameterForm.WorkParameterUpdated += new UI.WorkParameterProperty.WorkParameterUpdatedHandler(parameterForm_WorkParameterUpdated);
                parameterForm.ShowDialog(this);
            }
        }

        private void bSaveWorkType_Click(object sender, EventArgs e)
        {
            // An empty short name is refused, and the form stays open with the user's edits.
            if (tBWorkSN.Text != "")
            {
                try
                {
                    // For an existing work type the text box is disabled, so its short name is
                    // written back unchanged.
                    _selectedWorkType.ShortName = tBWorkSN.Text;
                    _selectedWorkType.AutoConnector = cbAutoConnector.Checked;
                    _selectedWorkType.ConnectorCanConnectThrough = cbConnectorCanConnectThrough.Checked;
                    _selectedWorkType.ConnectorPossible = cbConnectorPossible.Checked;
                    _selectedWorkType.SeparateGingivaScanPossible = cbSeparateGingivaScanPossible.Checked;
                    _selectedWorkType.ExcludeInMultiDieMode = cbExcludeForMultiDieMode.Checked;
                    _selectedWorkType.RequiresAdvancedModule = cbRequiresAdvancedModule.Checked;

                    // DELETING NON EXISTING NUMERIC PARAMETERS
                    IList<NumericParameter> containedParams = new List<NumericParameter>();
                    foreach (NumericWorkTypeParameter rowParam in _numericParams.Keys)
                    {
                        containedParams.Add(rowParam.Parameter);
                    }

                    // Drops the work type's numeric entries whose parameter is no longer in the
                    // grid, that is, the ones unchecked in this session.
                    _selectedWorkType.RemoveNotContainedNumericParameters(containedParams);

                    // SAVING VALUES TO WORKTYPE
                    foreach (NumericWorkTypeParameter rowParam in _numericParams.Keys)
                    {
                        // A null result means the row was added this session. Its own entry then
                        // gets the cell values and is appended. Otherwise the work type's existing
                        // entry is updated from the row.
                        NumericWorkTypeParameter param = _selectedWorkType.FindNumericParameter(rowParam.Parameter);
                        if (param == null)
                        {
                            DataGridViewRow paramRow = _numericParams[rowParam];


                            // Cells are converted with ToString and double.Parse, both under the
                            // session culture set in the constructor, so decimal separators agree.
                            // Empty cells are stored as 0.
                            rowParam.Value = (paramRow.Cells[1].Value == null ? 0d : double.Parse(paramRow.Cells[1].Value.ToString()));
                            rowParam.MinValue = (paramRow.Cells[2].Value == null ? 0d : double.Parse(paramRow.Cells[2].Value.ToString()));
                            rowParam.MaxValue = (paramRow.Cells[3].Value == null ? 0d : double.Parse(paramRow.Cells[3].Value.ToString()));
                            rowParam.StepSize = (paramRow.Cells[4].Value == null ? 0d : double.Parse(paramRow.Cells[4].Value.ToString()));

                            _selectedWorkType.NumericWorkTypeParameters.Add(rowParam);

                        }
                        else
                        {
                            DataGridViewRow paramRow = _numericParams[rowParam];


                            param.Value = paramRow.Cells[1].Value == null ? 0d : double.Parse(paramRow.Cells[1].Value.ToString());
                            param.MinValue = paramRow.Cells[2].Value == null ? 0d : double.Parse(paramRow.Cells[2].Value.ToString());
                            param.MaxValue = paramRow.Cells[3].Value == null ? 0d : double.Parse(paramRow.Cells[3].Value.ToString());
                            param.StepSize = paramRow.Cells[4].Value == null ? 0d : double.Parse(paramRow.Cells[4].Value.ToString());
                        }
                    }

                    IList<TextualParameter> containedTextParams = new List<TextualParameter>();
                    foreach (TextualWorkTypeParameter rowParam in _textualParams.Keys)
                    {
                        containedTextParams.Add(rowParam.Parameter);
                    }

                    _selectedWorkType.RemoveNotContainedTextualParameters(containedTextParams);

                    foreach (TextualWorkTypeParameter rowParam in _textualParams.Keys)
                    {
                        TextualWorkTypeParameter param = _selectedWorkType.FindTextualParameter(rowParam.Parameter);
                        if (param == null)
                        {
                            DataGridViewRow paramRow = _textualParams[rowParam];


                            // The combo cell holds a ParamTextValue; anything else, including
                            // null, is stored as null.
                            rowParam.Value = paramRow.Cells[1].Value as ParamTextValue;

                            _selectedWorkType.TextualWorkTypeParameters.Add(rowParam);

                        }
                        else
                        {
                            DataGridViewRow paramRow = _textualParams[rowParam];


                            param.Value = paramRow.Cells[1].Value as ParamTextValue;
                        }
                    }


                    IList<NumericParameterEnumerative> containedNumericEnumParams = new List<NumericParameterEnumerative>();
                    foreach (var item in _numericEnumParams.Keys)
                    {
                        containedNumericEnumParams.Add(item.Parameter);
                    }

                    // Enum entries are pruned the same way, and new ones are appended. Entries
                    // loaded from the work type are its own objects, so dialog edits to them are
                    // already in place.
                    _selectedWorkType.RemoveNotContainedNumericEnumParameters(containedNumericEnumParams);
                    foreach (var item in _numericEnumParams.Keys)
                    {
                        var param = _selectedWorkType.FindNumericParameter(item.Parameter);
                        if (param == null)
                        {
                            _selectedWorkType.NumericEnumWorkTypeParameters.Add(item);
                        }
                    }



                    // Nothing is persisted before this call. If it throws, the in-memory work type
                    // keeps the changes while the form stays open.
                    _daoFactory.WorkTypeDAO.Save(_selectedWorkType);
                }
                catch (ConstraintException ex)
                {
                    // A constraint violation is shown as is; other errors are also reported. Both
                    // paths return, so the form stays open with the user's edits.
                    MessageBox.Show(ex.Message);
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                    DentalConfig.ErrorReporting.HandleException(ex);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Work type short name cannot be empty");
                return;
            }
            // Reached only after a successful save; the empty-name and exception paths return
            // before it.
            CloseWorkParams();



        }

        private void CloseWorkParams()
        {
            // The parent is refreshed before this form closes, so it shows the saved work type.
            parent.UpdateView();
            parent.Focus();
            Close();
        }

        private void bRemoveParameter_Click(object sender, EventArgs e)
        {
            // The confirmation comes first, so it is asked even when no parameter is selected.
            if (!Utils.Helper.ConfirmDangerousOperation())
            {
                return;
            }

            if (CLBWorkParams.SelectedIndex != -1)
            {
                AParameter param = (AParameter)CLBWorkParams.SelectedItem;
                // A parameter used by any work type, as the DAO reports, is refused with a
                // model-supplied message that has an English fallback.
                bool inUse = _daoFactory.WorkTypeDAO.IsParameterInUse(param);

                if (inUse)
                {
                    String msg = _model.GetExceptionText("InUse", "Can not remove value. Value is used by another object", "");
                    MessageBox.Show(msg);
                    return;
                }

                // The parameter is deleted from storage right away, independent of OK or Cancel.
                // It is then removed from the bound list, and the check marks are restored.
                _daoFactory.WorkParameterDAO.DeleteItem(param);
                _workParams.Remove(param);
                UpdateDefaultValues();
            }
        }
        #endregion
        #region General_Events
        private void bCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving the work type. Enum defaults changed through the edit dialog
            // were written onto the parameter objects and are not reverted here.
            parent.UpdateView();
            Close();
        }
        #endregion

        private void bRemoveMaterialSpecificValues_Click(object sender, EventArgs e)
        {
            // An enabled short-name box means a new work type, and that case returns at once, as
            // does a declined confirmation.
            if (tBWorkSN.Enabled || !Utils.Helper.ConfirmDangerousOperation())
            {
                return;
            }
            // The material list is cleared and saved immediately, independent of OK or Cancel.
            _selectedWorkType.UsedMaterials.Clear();
            _daoFactory.WorkTypeDAO.Save(_selectedWorkType);
        }

        private void WorkParamsPropertyForm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has added the rows, so the column widths fit their
            // content.
            dgvNumericDefaultValues.AutoResizeColumns();
        }

        private void dgvNumericDefaultValues_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // The row's parameter is found by a linear search over the dictionary. Without a
                // match the default pair has a null Key, and the cell keeps its style.
                var param = _numericParams.FirstOrDefault(v => v.Value.Equals(dgvNumericDefaultValues.Rows[e.RowIndex])).Key;

                if (param == null)
                    return;

                DataGridViewCell cell = dgvNumericDefaultValues[e.ColumnIndex, e.RowIndex];

                int r = 0;
                int g = 0;
                int b = 0;

                switch (e.ColumnIndex)
                {
                    case 0:
                        break;
                    case 1:
                        if (param.IsSpecificValue(Field.Value))
                        {
                            param.ColorForField(Field.Value, out r, out g, out b);
                            // The value column uses the parameter's color when this field holds a
                            // specific value, and white otherwise. Color.FromArgb with three
                            // components gives an opaque color and throws if one lies outside
                            // 0-255.
                            cell.Style.BackColor = Color.FromArgb(r, g, b);
                        }
                        else
                        {
                            cell.Style.BackColor = Color.White;
                        }
                        break;
                    case 2:
                        if (param.IsSpecificValue(Field.MinValue))
                        {
                            param.ColorForField(Field.MinValue, out r, out g, out b);
                            cell.Style.BackColor = Color.FromArgb(r, g, b);
                        }
                        else
                        {
                            cell.Style.BackColor = Color.White;
                        }
                        break;
                    case 3:
                        if (param.IsSpecificValue(Field.MaxValue))
                        {
                            param.ColorForField(Field.MaxValue, out r, out g, out b);
                            cell.Style.BackColor = Color.FromArgb(r, g, b);
                        }
                        else
                        {
                            cell.Style.BackColor = Color.White;
                        }
                        break;
                    case 4:
                        if (param.IsSpecificValue(Field.StepSize))
                        {
                            param.ColorForField(Field.StepSize, out r, out g, out b);
                            cell.Style.BackColor = Color.FromArgb(r, g, b);
                        }
                        else
                        {
                            cell.Style.BackColor = Color.White;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void dgvTextualDefaultValues_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                var param = _textualParams.FirstOrDefault(v => v.Value.Equals(dgvTextualDefaultValues.Rows[e.RowIndex])).Key;

                if (param == null)
                    return;

                DataGridViewCell cell = dgvTextualDefaultValues[e.ColumnIndex, e.RowIndex];

                switch (e.ColumnIndex)
                {
                    case 1:
                        // Only the value column (1) is colored, using a single color for the whole
                        // parameter.
                        if (param.IsSpecificValue())
                        {
                            int r, g, b;
                            param.Color(out r, out g, out b);
                            cell.Style.BackColor = Color.FromArgb(r, g, b);
                        }
                        else
                        {
                            cell.Style.BackColor = Color.White;
                        }
                        break;
                }
            }
        }

        private void dgvNumericEnumParams_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                var param = _numericEnumParams.FirstOrDefault(v => v.Value.Equals(dgvNumericEnumParams.Rows[e.RowIndex])).Key;

                if (param == null)
                    return;

                switch (e.ColumnIndex)
                {
                    case 1:
                        // The default column turns red when the current value differs from the
                        // underlying default. Only this paint's style is changed, so no reset to
                        // white is needed.
                        if (param.UnderlyingDefaultValue != param.Value)
                        {
                            e.CellStyle.BackColor = Color.Red;
                        }
                        break;
                }
            }
        }
    }
}
