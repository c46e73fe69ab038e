/*
 * Edits one work parameter in a Windows Forms user control: its short name and flags, its type
 * (textual, ranged numeric or numeric enum), and, for textual parameters, the value list and the
 * tree of dependent parameters that hangs off those values. The host fills the control through
 * properties. ParameterValues must be set before DependentParameterList, because the dependent
 * tree is built under the value nodes that ParameterValues creates, and setting ParameterValues
 * again clears those subtrees. Values are edited through the grid and its buttons. Dependent
 * parameters are dragged from the list box onto value nodes and then handled through three context
 * menus that change the model objects directly. OK raises SubmitClicked only after the input for
 * the chosen type passes validation, while Cancel raises CancelClicked at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DentalDB.Base.WorkParameters.Model;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;
using System.Linq;
using WorkParamConfigTool.Utils;
using DentalDB.Base.WorkParameters.Model.Materials;
using DentalDB.DentalObjects.Model.Treatment.Parameters.Dependent;
using System.Drawing;
using DentalDB.Base.WorkParameters.DAO;
using System.Text;

namespace WorkParamConfigTool.UI.UserControls
{
    public partial class WorkParameterModifierControl : UserControl
    {
        /// <summary>
        /// Must be assigned by the host before a value that already belongs to a parameter is
        /// deleted. bDeleteValue_Click uses it both to check whether the value is in use and to
        /// save the parameter.
        /// </summary>
        public DAOFactory DAOFactory;
        public delegate void SubmitClickedHandler();
        public delegate void CancelClickedHandler();
        public delegate void ParameterTypeChangedHandler(ParameterTypeEnum newType);

        private bool _newParameter;
        /// <summary>
        /// Grid-bound copy of the textual values, and what ParameterValues returns. Values added
        /// with Save land only here, not in _origParameterValueList.
        /// </summary>
        private BindingList<ParamTextValue> _paramValueList;
        /// <summary>
        /// List handed in through ParameterValues. BindParameterValues copies it into the grid list
        /// and builds one base-value tree node per entry from it.
        /// </summary>
        private IList<ParamTextValue> _origParameterValueList = new List<ParamTextValue>();

        /// <summary>
        /// Full copy of the list given to DependentParameterList, dynamically generated parameters
        /// included. BindDependentParameters rebuilds the tree from this list, and the list-box
        /// menu adds to and removes from it.
        /// </summary>
        private IList<DependentTextualParameter> _dependentParameterList = new List<DependentTextualParameter>();

        /// <summary>
        /// Foreground colour of dependent-parameter nodes. The constructor gives the legend labels
        /// the same colours, so the hint panel matches the tree.
        /// </summary>
        public readonly System.Drawing.Color DEP_PARAM_COLOR = Color.Red;
        public readonly System.Drawing.Color DEP_PARAM_COLOR_HIDDEN_FROM_USER = Color.Aquamarine;

        public readonly System.Drawing.Color DEP_PARAM_VALUE_COLOR = Color.Green;

        /// <summary>
        /// Top-level dependent parameters that are not dynamically generated. The list box is bound
        /// to this list, and the add and remove menu items keep it in step with
        /// _dependentParameterList.
        /// </summary>
        private BindingList<DependentTextualParameter> _currDependentParameterList = new BindingList<DependentTextualParameter>();

        /// <summary>
        /// Level 0 of tvParamValuesView. Its children at level 1 are the textual base values, their
        /// children at level 2 are dependent parameters, and level 3 holds dependent values; deeper
        /// levels repeat parameter/value pairs.
        /// </summary>
        TreeNode rootNode;
        public bool NewParameter
        {
            get
            {
                return _newParameter;
            }

            set
            {
                _newParameter = value;
            }
        }

        /// <summary>
        /// Rebuilds both the grid and the top level of the tree from _origParameterValueList. Each
        /// call makes a new BindingList, so a list obtained earlier from ParameterValues no longer
        /// follows the grid. Clearing rootNode's children drops every dependent subtree, and
        /// BindDependentParameters has to run again to restore it.
        /// </summary>
        private void BindParameterValues()
        {
            _paramValueList = new BindingList<ParamTextValue>();
            foreach (ParamTextValue item in _origParameterValueList)
            {
                _paramValueList.Add(item);
            }

            this.dgvAvalValues.Rows.Clear();
            this.dgvAvalValues.DataSource = _paramValueList;

            // Delete starts enabled only when there is at least one value; an empty list disables
            // it.
            this.bDeleteValue.Enabled = _paramValueList.Count != 0;

            dgvAvalValues.AutoResizeColumns();

            rootNode.Nodes.Clear();

            TreeNode node;

            foreach (ParamTextValue item in _origParameterValueList)
            {
                node = new TreeNode();
                node.Text = item.Description;
                node.Tag = item;
                rootNode.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Columns are defined by hand and bound by property name because AutoGenerateColumns is
        /// off. This must run before the first DataSource assignment, or the grid would show no
        /// columns.
        /// </summary>
        private void CreateParamValueGrid()
        {
            this.dgvAvalValues.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn shortNameColumn = new DataGridViewTextBoxColumn();
            shortNameColumn.HeaderText = "Short name";
            shortNameColumn.DataPropertyName = "ShortName";
            dgvAvalValues.Columns.Add(shortNameColumn);

            DataGridViewTextBoxColumn descColumn = new DataGridViewTextBoxColumn();
            descColumn.HeaderText = "Description";
            descColumn.DataPropertyName = "Description";
            dgvAvalValues.Columns.Add(descColumn);
        }

        public WorkParameterModifierControl()
        {
            InitializeComponent();

            // rootNode must exist before BindParameterValues runs, because that method clears its
            // children.
            rootNode = new TreeNode("Parameter value list:");
            tvParamValuesView.Nodes.Add(rootNode);
            // The designer checks none of the type radios, so both of these panels start hidden.
            // Setting ParameterType later shows the right panel through the CheckedChanged
            // handlers.
            panelNumericParams.Visible = rbNumericType.Checked;
            panelTextParams.Visible = rbTextType.Checked;

            // do not show delete if not allowed
            bDeleteValue.Visible = Policy.AllowDelete;

            // The preset checkbox applies only to textual parameters; the type handlers toggle it
            // together with the panels.
            cbUseLastValueAsNew.Visible = rbTextType.Checked;

            CreateParamValueGrid();
            BindParameterValues();

            // Starts in browse state: nothing can be saved, and the short-name box is read-only
            // until New entry or a row selection changes it.
            bDeleteValue.Enabled = false;
            bSaveValue.Enabled = false;
            bNewValue.Enabled = true;
            tbValueShortName.Enabled = false;

            // A new parameter never sets DependentParameterList, so the list box is bound here to
            // show what Add puts in the list.
            lbDependentParams.DataSource = _currDependentParameterList;
            lbDependentParams.DisplayMember = "Description";
            ttDependentParamList.SetToolTip(lbDependentParams, "Right mouse click to add/remove dependent parameter");

            labelDepParam.ForeColor = DEP_PARAM_COLOR;
            labelDepParamValue.ForeColor = DEP_PARAM_VALUE_COLOR;
            labelDepParamHidden.ForeColor = DEP_PARAM_COLOR;
            labelDepParamHidden.BackColor = DEP_PARAM_COLOR_HIDDEN_FROM_USER;
        }

        #region Events

        [Description("Fires when the Submit button is clicked.")]
        [Category("Action")]
        public event SubmitClickedHandler SubmitClicked;

        [Description("Fires when the cancel button is clicked.")]
        [Category("Action")]
        public event CancelClickedHandler CancelClicked;

        public event ParameterTypeChangedHandler ParameterTypeChanged;

        /// <summary>
        /// An empty short name blocks submit for every type. The rest of the check depends on
        /// ParameterType, and the host is only notified when both pass.
        /// </summary>
        private void bSubmit_Click(object sender, EventArgs e)
        {
            if (txtShortName.Text.Length == 0 || !IsInputValid())
            {
                MessageBox.Show("Some inputs are incorrect, please check your input");
                return;
            }

            OnSubmitClicked();
        }

        /// <summary>
        /// Raised only from bSubmit_Click, after the validation there has passed.
        /// </summary>
        protected virtual void OnSubmitClicked()
        {
            if (SubmitClicked != null)
            {
                SubmitClicked();
            }
        }

        /// <summary>
        /// Cancel runs no validation and leaves the values and tree as they are; the host receives
        /// only the bare event.
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            if (CancelClicked != null)
            {
                CancelClicked();
            }
        }

        /// <summary>
        /// Textual parameters pass with no further check here. NumericEnum needs at least one value
        /// in the enum editor, and UnSet, meaning no radio is checked, always fails.
        /// </summary>
        private bool IsInputValid()
        {
            bool valid = true;
            switch (ParameterType)
            {
                case ParameterTypeEnum.NumericRange:
                    valid = IsValidNumericInput();
                    break;
                case ParameterTypeEnum.Textual:
                    break;
                case ParameterTypeEnum.NumericEnum:
                    return (this.numericEnumParameterValueEditorCtrl1.Values.Any());
                default:
                    valid = false;
                    break;
            }
            return valid;
        }

        /// <summary>
        /// Reads the four numbers through the parsing properties, so any text that does not parse
        /// counts as 0. With min 0, max 10, default 2.5 and step 0.5, the range and step rules pass
        /// and the result then rests on IsValueMatchStepSize. Min 5, max 5, default 5 and step 0 is
        /// accepted as a fixed value, while min 0, max 10 and step 0 fails.
        /// </summary>
        private bool IsValidNumericInput()
        {
            bool valid = true;

            // Range rule: min must not exceed max, and the default must lie within [min, max],
            // both ends included.
            valid = valid && MinValue <= MaxValue && NumericDefaultValue >= MinValue && NumericDefaultValue <= MaxValue;
            if (!valid)
            {
                return false;
            }

            // The step must be positive, except that a zero step is allowed when min equals max; a
            // negative step always fails.
            valid = valid && (StepSize > 0 || (MinValue == MaxValue && StepSize == 0));
            if (!valid)
            {
                return false;
            }

            // The final verdict comes from WorkParamsPropertyForm.IsValueMatchStepSize, called
            // with the minimum, default and step converted to decimal; the remainder it hands back
            // is not read here. Convert.ToDecimal throws OverflowException for doubles outside the
            // decimal range.
            decimal remainder = 0;
            valid = valid &&
                WorkParamsPropertyForm.IsValueMatchStepSize(
                Convert.ToDecimal(MinValue),
                Convert.ToDecimal(NumericDefaultValue),
                Convert.ToDecimal(StepSize),
                out remainder);

            return valid;
        }

        /// <summary>
        /// True only when at least one value exists and a default value has been chosen.
        /// </summary>
        private bool IsValidTextualInput()
        {
            // parameter must have values
            return ParameterValues.Count > 0
                && TextualDefaultValue != null;
        }

        #endregion

        public string ShortName
        {
            get
            {
                return txtShortName.Text;
            }
            set
            {
                txtShortName.Text = value;
            }
        }

        public bool HiddenFromUser
        {
            get
            {
                return cBHiddenFromUser.Checked;
            }

            set
            {
                cBHiddenFromUser.Checked = value;
            }
        }

        public bool ExcludeInMultiDieMode
        {
            get
            {
                return this.cbExcludeInMultidie.Checked;
            }
            set
            {
                this.cbExcludeInMultidie.Checked = value;
            }
        }

        public bool AdvancedParameter
        {
            get
            {
                return cBAdvanced.Checked;
            }
            set
            {
                cBAdvanced.Checked = value;
            }
        }

        /// <summary>
        /// Changes the caption beside the short-name box, not the short name itself.
        /// </summary>
        public string LabelShortName
        {
            get
            {
                return lShortName.Text;
            }
            set
            {
                lShortName.Text = value;
            }
        }

        public bool ShortNameEnabled
        {
            get
            {
                return txtShortName.Enabled;
            }

            set
            {
                txtShortName.Enabled = value;
            }
        }

        #region numeric value setting and getting

        /// <summary>
        /// double.TryParse uses the current culture and sets the result to 0 on failure, so an
        /// empty or malformed box reads as 0.0. The setter writes value.ToString() in the same
        /// culture.
        /// </summary>
        public double NumericDefaultValue
        {
            get
            {
                double result = 0.0;
                double.TryParse(tBNumericGlobalDefault.Text, out result);
                return result;
            }
            set
            {
                tBNumericGlobalDefault.Text = value.ToString();
            }
        }

        /// <summary>
        /// Same parsing rule as NumericDefaultValue: text that does not parse reads as 0.
        /// </summary>
        public double MinValue
        {
            get
            {
                double result = 0.0;
                double.TryParse(tbMinValue.Text, out result);
                return result;
            }
            set
            {
                tbMinValue.Text = value.ToString();
            }
        }

        /// <summary>
        /// Same parsing rule; an empty max box reads as 0, and then the range check passes only if
        /// min and default are 0 or below as well.
        /// </summary>
        public double MaxValue
        {
            get
            {
                double result = 0.0;
                double.TryParse(tBMaxValue.Text, out result);
                return result;
            }
            set
            {
                tBMaxValue.Text = value.ToString();
            }
        }

        /// <summary>
        /// Same parsing rule; an empty step box reads as 0, which the step rule accepts only when
        /// min equals max.
        /// </summary>
        public double StepSize
        {
            get
            {
                double result = 0.0;
                double.TryParse(tbStepSize.Text, out result);
                return result;
            }
            set
            {
                tbStepSize.Text = value.ToString();
            }
        }

        public string Unit
        {
            get
            {
                return tbUnit.Text;
            }
            set
            {
                tbUnit.Text = value;
            }
        }

        #endregion

        /// <summary>
        /// Delegates to the embedded enum editor; the control keeps no copy of the default or of
        /// the values.
        /// </summary>
        public DoubleEnumValue NumericEnumDefaultValue
        {
            get
            {
                return this.numericEnumParameterValueEditorCtrl1.DefaultValue;
            }
            set
            {
                this.numericEnumParameterValueEditorCtrl1.DefaultValue = value;
            }
        }

        public IList<DoubleEnumValue> NumericEnumValues
        {
            get { return this.numericEnumParameterValueEditorCtrl1.Values; }
            set { this.numericEnumParameterValueEditorCtrl1.Values = value; }
        }

        /// <summary>
        /// Reading throws InvalidOperationException unless the type is Textual. Writing is not
        /// checked, so the box can be set whatever the current type.
        /// </summary>
        public bool UseLastSelectedValueAsDefaultInProject
        {
            get
            {
                if (this.ParameterType != ParameterTypeEnum.Textual)
                {
                    throw new InvalidOperationException("Only for textual parameters this value can be queried");
                }
                return this.cbUseLastValueAsNew.Checked;
            }
            set { this.cbUseLastValueAsNew.Checked = value; }
        }
        #region Textual value setting and getting

        /// <summary>
        /// Returns the grid-bound list, which reflects added and deleted values, not the list that
        /// was passed in. Setting null stores null and leaves the grid and tree as they were. Any
        /// other list rebinds both and drops the dependent subtrees.
        /// </summary>
        public IList<ParamTextValue> ParameterValues
        {
            get
            {
                return _paramValueList;
            }

            set
            {
                _origParameterValueList = value;
                if (value != null)
                {
                    BindParameterValues();
                }
            }
        }

        public IList<DependentTextualParameter> DependentParameterList
        {
            // Returns only the top-level list bound to the list box, not the full copy the tree is
            // built from.
            get
            {
                return _currDependentParameterList;
            }

            set
            {
                // A copy of the full list, including dynamically generated parameters, is kept for
                // building the tree; the list menu changes it, not the parameter. The list box sees
                // only the filtered copy.
                _dependentParameterList = value == null ? null : new List<DependentTextualParameter>(value);

                if (value != null)
                {
                    BindDependentParameters();
                }
            }
        }

        /// <summary>
        /// Refills the list box and rebuilds the dependent subtree under every base-value node. For
        /// each base value, each parameter in the full list adds at most one node: the first group
        /// whose BaseValue equals that value. A parameter with no such group, or with an empty one,
        /// gets no node, so a parameter dropped on a value but never given a value vanishes on the
        /// next rebuild. Value nodes are cached by their DependentParamTextValue so that nested
        /// parameters can be hung under the right value.
        /// </summary>
        private void BindDependentParameters()
        {
            // only top level parameters are available in list
            _currDependentParameterList.Clear();
            foreach (DependentTextualParameter p in _dependentParameterList)
            {
                if (p.IsParamDynamicallyGenerated) continue;
                _currDependentParameterList.Add(p);
            }

            // Assigning the source again makes the list box pick up the refilled list.
            lbDependentParams.DataSource = _currDependentParameterList;
            lbDependentParams.DisplayMember = "Description";

            foreach (TreeNode tvNode in rootNode.Nodes)
            {
                tvNode.Nodes.Clear();
                ParamTextValue baseParamValue = tvNode.Tag as ParamTextValue;
                foreach (DependentTextualParameter param in _dependentParameterList)
                {
                    IList<DependentTextualParameterValueGroup> depValueGroups = param.DependentValues;

                    DependentTextualParameterValueGroup depValueGroup = depValueGroups
                        .FirstOrDefault(vg => vg.BaseValue.Equals(baseParamValue));
                    if (depValueGroup != null)
                    {
                        if (depValueGroup.ValueList.Count == 0)
                        {
                            continue;
                        }
                        TreeNode tvNodeDepParam = new TreeNode { Text = param.Description, Tag = param, ForeColor = DEP_PARAM_COLOR };
                        if (param.HiddenFromUser)
                        {
                            tvNodeDepParam.BackColor = DEP_PARAM_COLOR_HIDDEN_FROM_USER;
                        }

                        // Dictionary.Add throws ArgumentException if two values in one group
                        // compare equal.
                        Dictionary<DependentParamTextValue, TreeNode> currValueNodes = new Dictionary<DependentParamTextValue, TreeNode>();
                        foreach (DependentParamTextValue depvalue in depValueGroup.ValueList)
                        {
                            TreeNode tvNodeDepValue = new TreeNode { Name = depvalue.ShortName, Text = depvalue.Description, Tag = depvalue, ForeColor = DEP_PARAM_VALUE_COLOR };
                            tvNodeDepParam.Nodes.Add(tvNodeDepValue);
                            currValueNodes.Add(depvalue, tvNodeDepValue);
                        }
                        tvNode.Nodes.Add(tvNodeDepParam);

                        if (depValueGroup.DependentTextualParameterList != null)
                        {
                            ProceedChildrenDepParams(depValueGroup.DependentTextualParameterList, currValueNodes);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursive step for nested parameters. Each value group of a child parameter goes under
        /// the value node whose key equals the group's BaseValueDep, and the group's own values
        /// become the cache for the next level down. Unlike the top level, empty groups still get a
        /// parameter node. Dynamically generated children are skipped together with their whole
        /// subtree.
        /// </summary>
        private void ProceedChildrenDepParams(IList<DependentTextualParameter> childrenParams,
            Dictionary<DependentParamTextValue, TreeNode> parentValueNodeCache)
        {
            foreach (DependentTextualParameter param in childrenParams)
            {
                if (param.IsParamDynamicallyGenerated) continue;
                foreach (DependentTextualParameterValueGroup depValueGroup in param.DependentValues)
                {
                    // The indexer throws KeyNotFoundException when BaseValueDep is not one of the
                    // values of the enclosing group.
                    TreeNode tvNodeDepParentValue = parentValueNodeCache[depValueGroup.BaseValueDep];
                    TreeNode tvNodeDepParam = new TreeNode { Text = param.Description, Tag = param, ForeColor = DEP_PARAM_COLOR };
                    if (param.HiddenFromUser)
                    {
                        tvNodeDepParam.BackColor = DEP_PARAM_COLOR_HIDDEN_FROM_USER;
                    }
                    tvNodeDepParentValue.Nodes.Add(tvNodeDepParam);

                    Dictionary<DependentParamTextValue, TreeNode> currValueNodes = new Dictionary<DependentParamTextValue, TreeNode>();
                    foreach (DependentParamTextValue depvalue in depValueGroup.ValueList)
                    {
                        TreeNode tvNodeDepValue = new TreeNode { Name = depvalue.ShortName, Text = depvalue.Description, Tag = depvalue, ForeColor = DEP_PARAM_VALUE_COLOR };
                        tvNodeDepParam.Nodes.Add(tvNodeDepValue);
                        currValueNodes.Add(depvalue, tvNodeDepValue);
                    }

                    if (depValueGroup.DependentTextualParameterList != null)
                    {
                        ProceedChildrenDepParams(depValueGroup.DependentTextualParameterList, currValueNodes);
                    }
                }
            }
        }

        /// <summary>
        /// Set by the host, or by ticking the default box on a grid row. Delete refuses to remove
        /// the value this holds.
        /// </summary>
        public ParamTextValue TextualDefaultValue
        {
            get { return _textualDefaultValue; }
            set { _textualDefaultValue = value; }
        }

        #endregion

        /// <summary>
        /// Write-only. Passing false disables the type group box, so the user can no longer change
        /// the type.
        /// </summary>
        public bool NewEntry
        {
            set
            {
                groupBoxParameterType.Enabled = value;
            }
        }

        /// <summary>
        /// Getter priority is ranged numeric, then textual, then enum, and UnSet when no radio is
        /// checked.
        /// </summary>
        public ParameterTypeEnum ParameterType
        {
            get
            {
                if (rbNumericType.Checked)
                    return ParameterTypeEnum.NumericRange;

                if (rbTextType.Checked)
                    return ParameterTypeEnum.Textual;

                if (this.rbNumericEnum.Checked)
                {
                    return ParameterTypeEnum.NumericEnum;
                }

                return ParameterTypeEnum.UnSet;

            }
            set
            {
                // Checking a radio raises its CheckedChanged handler, which swaps the panels and
                // raises ParameterTypeChanged. Any other value unchecks all three radios.
                switch (value)
                {
                    case ParameterTypeEnum.NumericRange:
                        rbNumericType.Checked = true;
                        break;

                    case ParameterTypeEnum.Textual:
                        rbTextType.Checked = true;
                        break;
                    case ParameterTypeEnum.NumericEnum:
                        rbNumericEnum.Checked = true;
                        break;
                    default:
                        rbNumericEnum.Checked = false;
                        rbTextType.Checked = false;
                        rbNumericType.Checked = false;
                        break;
                }
            }
        }

        #region event handlers

        /// <summary>
        /// The three type handlers do not read their radio's Checked state, so each runs the same
        /// way when its radio is unchecked as when it is checked.
        /// </summary>
        private void TextType_CheckedChanged(object sender, EventArgs e)
        {
            panelNumericParams.Visible = false;
            panelNumEnum.Visible = false;
            panelTextParams.Visible = true;
            this.cbUseLastValueAsNew.Visible = true;
            OnParameterTypeChanged(ParameterTypeEnum.Textual);
        }

        private void rbNumericType_CheckedChanged(object sender, EventArgs e)
        {
            panelNumericParams.Visible = true;
            panelNumEnum.Visible = false;
            panelTextParams.Visible = false;
            this.cbUseLastValueAsNew.Visible = false;
            OnParameterTypeChanged(ParameterTypeEnum.NumericRange);
        }

        private void rbNumericEnum_CheckedChanged(object sender, EventArgs e)
        {
            panelNumericParams.Visible = false;
            panelTextParams.Visible = false;
            panelNumEnum.Visible = true;
            this.cbUseLastValueAsNew.Visible = false;
            OnParameterTypeChanged(ParameterTypeEnum.NumericEnum);
        }

        protected void OnParameterTypeChanged(ParameterTypeEnum newType)
        {
            if (ParameterTypeChanged != null)
            {
                ParameterTypeChanged(newType);
            }
        }

        #endregion

        #region Dependent parameter

        /// <summary>
        /// Enters add mode; a disabled New button is the flag bSaveValue_Click checks before
        /// creating a value. ClearSelection comes first because deselecting a row raises
        /// RowStateChanged, whose handler re-enables New and locks the text box. The lines below
        /// then override that.
        /// </summary>
        private void bNewValue_Click(object sender, EventArgs e)
        {
            dgvAvalValues.ClearSelection();
            bSaveValue.Enabled = true;
            bNewValue.Enabled = false;
            tbValueShortName.Enabled = true;
            tbValueShortName.Text = "";
        }

        /// <summary>
        /// Only the first selected row is considered, and nothing happens without a selection. The
        /// user confirms before any check, and the current default value is never deleted.
        /// </summary>
        private void bDeleteValue_Click(object sender, EventArgs e)
        {
            if (dgvAvalValues.SelectedRows.Count > 0)
            {
                if (!Helper.ConfirmDangerousOperation())
                {
                    return;
                }
                // DataBoundItem is the ParamTextValue behind the row in _paramValueList.
                ParamTextValue item = dgvAvalValues.SelectedRows[0].DataBoundItem as ParamTextValue;
                if (item.Equals(TextualDefaultValue))
                {
                    MessageBox.Show("This value is default value, please select another value as default value first.");
                    return;
                }

                // is value used by work type or by materials?
                if (item.Parameter != null)
                {
                    IList<WorkType> workTypeDepList = new List<WorkType>();
                    // Both DAO checks fill their lists through ref. The value is removed only when
                    // neither work types nor work definitions use it; a value whose Parameter is
                    // null skips this whole block.
                    bool usedByWorkType = DAOFactory.WorkTypeDAO.IsTextualParameterValueInUseByWorkType(item, ref workTypeDepList);

                    IList<WorkDefinition> materialList = new List<WorkDefinition>();
                    bool usedByMaterials = DAOFactory.WorkTypeDAO.IsTextualParameterValueInUseByWorkDefinition(item, ref materialList);
                    if (!usedByWorkType && !usedByMaterials)
                    {
                        // The value leaves its parameter's list and the parameter is saved before
                        // the grid list changes, so an exception from Save leaves the grid
                        // untouched.
                        item.Parameter.ParameterList.Remove(item);
                        DAOFactory.WorkParameterDAO.Save(item.Parameter);
                        _paramValueList.Remove(item);

                        if (dgvAvalValues.Rows.Count == 0)
                        {
                            this.bDeleteValue.Enabled = false;
                        }

                        tbValueShortName.Text = "";

                        // find the value's tv node
                        TreeNode tvValueNode = null;
                        // Base-value nodes are matched by Equals on their tagged ParamTextValue,
                        // not by their text.
                        foreach (TreeNode tvNode in rootNode.Nodes)
                        {
                            ParamTextValue value = tvNode.Tag as ParamTextValue;
                            if (value.Equals(item))
                            {
                                tvValueNode = tvNode;
                                break;
                            }
                        }

                        if (tvValueNode != null)
                        {
                            ParamTextValue baseValue = tvValueNode.Tag as ParamTextValue;
                            // Every dependent parameter under the value loses its value group for
                            // this base value before the node is removed, so those groups do not
                            // outlive the value in the model.
                            foreach (TreeNode tvNodeDepParam in tvValueNode.Nodes)
                            {
                                DependentTextualParameter depParam = tvNodeDepParam.Tag as DependentTextualParameter;
                                depParam.RemoveDependentValueGroup(baseValue);
                            }
                            tvValueNode.Remove();
                        }
                    }
                    else
                    {
                        // Lists each work type and each work-type/material pair that still uses
                        // the value. A section header is added only when its list is not empty.
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine("Value is used as default value either by work type or material.");
                        builder.AppendLine("---------------------------------------------------------------");
                        if (workTypeDepList.Count > 0)
                        {
                            builder.AppendLine();
                            builder.AppendLine("Work type list:");
                            builder.AppendLine("---------------");
                        }
                        foreach (WorkType workTypeItem in workTypeDepList)
                        {
                            builder.AppendLine(workTypeItem.WorkName);
                        }
                        if (materialList.Count > 0)
                        {
                            builder.AppendLine();
                            builder.AppendLine("Material list:");
                            builder.AppendLine("--------------");
                        }
                        foreach (WorkDefinition workMaterial in materialList)
                        {
                            builder.AppendLine(workMaterial.WorkType.WorkName + " - " + workMaterial.Material.FullName);
                        }

                        MessageBox.Show(builder.ToString());

                    }
                }
            }
        }

        /// <summary>
        /// Acts only in add mode, that is while New is disabled. Outside add mode, nothing happens
        /// after the empty-name check. Duplicates are checked against the grid list by exact
        /// comparison, so case counts.
        /// </summary>
        private void bSaveValue_Click(object sender, EventArgs e)
        {
            if (tbValueShortName.Text.Length == 0)
            {
                MessageBox.Show("textual value short name cannot be empty");
                return;
            }

            if (bNewValue.Enabled == false)
            {
                if (_paramValueList.Count(item => item.ShortName == tbValueShortName.Text) > 0)
                {
                    MessageBox.Show("This short name is already used. Choose another name.");
                    return;
                }

                // Create new entry
                var newValue = new ParamTextValue()
                {
                    ShortName = tbValueShortName.Text
                };
                // Update GridView
                try
                {
                    // Adding to the bound list appends a grid row. Selecting that row raises
                    // RowStateChanged, which shows the new name read-only and re-enables New.
                    _paramValueList.Add(newValue);
                    this.dgvAvalValues.Rows[this.dgvAvalValues.Rows.Count - 1].Selected = true;
                    if (!this.bDeleteValue.Enabled)
                    {
                        this.bDeleteValue.Enabled = true;
                    }

                    bNewValue.Enabled = true;
                    bSaveValue.Enabled = false;

                    // The new value gets a base-value node at level 1 straight away, so dependent
                    // parameters can be dropped on it before the parameter is saved.
                    TreeNode tvNodeParamValue = new TreeNode { Text = newValue.Description, Tag = newValue, ForeColor = DEP_PARAM_VALUE_COLOR };
                    rootNode.Nodes.Add(tvNodeParamValue);
                }
                catch (Exception exp)
                {
                    // If anything in the block failed, the new value is taken back out, and any
                    // error during that removal is ignored. An exception whose text contains
                    // "Abort due to constraint violation" is reported as a duplicate name; any
                    // other error is shown as its full text.
                    try
                    {
                        _paramValueList.Remove(newValue);
                    }
                    catch
                    {

                    }
                    string expStr = exp.ToString();
                    if (expStr.Contains("Abort due to constraint violation"))
                    {
                        MessageBox.Show(string.Format("The short name \"{0}\" already exists.\n Choose another name.", tbValueShortName.Text));
                    }
                    else
                    {
                        MessageBox.Show(expStr);
                    }
                }

            }
        }

        private void dgvAvalValues_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Runs on deselection as well as selection, since only the Selected flag is tested.
            // The row's short name is shown read-only, add mode ends, and the default box is
            // ticked when the row holds TextualDefaultValue.
            if ((e.StateChanged & DataGridViewElementStates.Selected) != 0)
            {
                ParamTextValue selectedValue = e.Row.DataBoundItem as ParamTextValue;
                // Mono selects the next row while a deleted value's row is still in the grid, when
                // the list holds no value at that index any more; the right row follows.
                if (selectedValue == null)
                {
                    return;
                }
                // change UI component.
                bNewValue.Enabled = true;
                tbValueShortName.Text = selectedValue.ShortName;

                tbValueShortName.Enabled = false;
                bSaveValue.Enabled = false;
                // Ticking the box here raises cbIsDefaultValue_CheckedChanged, which writes the
                // selected row back as the default; for this row that is the same value.
                if (selectedValue.Equals(TextualDefaultValue))
                {
                    cbIsDefaultValue.Checked = true;
                }
                else
                {
                    cbIsDefaultValue.Checked = false;
                }
            }
        }

        private void cbIsDefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            if (cbIsDefaultValue.Checked)
            {
                // Once checked, the box is disabled, so the default cannot be cleared by clicking.
                // It is replaced only by checking the box on another row.
                cbIsDefaultValue.Enabled = false;
                // Mono reports a row's selection before SelectedRows holds it; that row is then
                // the default already.
                if (dgvAvalValues.SelectedRows.Count > 0)
                {
                    TextualDefaultValue = dgvAvalValues.SelectedRows[0].DataBoundItem as ParamTextValue;
                }
            }
            else
            {
                // Unticking happens only from code on row selection. It enables the box again so
                // the user can make the newly selected row the default.
                cbIsDefaultValue.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// A left-button press on an entry starts a drag that carries the DependentTextualParameter
        /// object itself, so drop targets read it back by type.
        /// </summary>
        private void lbDependentParams_MouseDown(object sender, MouseEventArgs e)
        {
            if ((lbDependentParams.SelectedItem != null) && (e.Button == MouseButtons.Left))
            {
                lbDependentParams.DoDragDrop(lbDependentParams.SelectedItem, DragDropEffects.Copy);
            }
        }

        private void lbDependentParams_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// DragEnter always allows copy; DragOver then narrows that per node as the pointer moves.
        /// </summary>
        private void tvParamValuesView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void tvParamValuesView_DragDrop(object sender, DragEventArgs e)
        {
            // Drag coordinates are screen coordinates, hence PointToClient. The drop does not
            // check the target again and relies on DragOver having refused all but valid
            // base-value nodes. It only adds a tree node tagged with the parameter; the model
            // gains a value group once a value is added under that node.
            TreeNode dropTargetNode = tvParamValuesView.GetNodeAt(this.tvParamValuesView.PointToClient(new Point(e.X, e.Y)));

            if (dropTargetNode == null)
            {
                return;
            }

            // GetData by type yields null for anything not dragged from the list box, and such a
            // drop is ignored.
            DependentTextualParameter dropedDep = e.Data.GetData(typeof(DependentTextualParameter)) as DependentTextualParameter;

            if (dropedDep == null)
            {
                return;
            }

            TreeNode tvNode = new TreeNode { Text = dropedDep.Description, Tag = dropedDep, ForeColor = DEP_PARAM_COLOR };
            dropTargetNode.Nodes.Add(tvNode);
            if (!dropTargetNode.IsExpanded)
            {
                dropTargetNode.Expand();
            }
        }

        /// <summary>
        /// Level 1 is the level directly under rootNode, where BindParameterValues and
        /// bSaveValue_Click put the textual values.
        /// </summary>
        private bool IsBaseParamValueNode(TreeNode node)
        {
            return node.Level == 1 &&
                node.Tag is ParamTextValue;
        }

        /// <summary>
        /// Copy is allowed only over a base-value node that does not already hold a parameter with
        /// the same description, compared case-insensitively. Hovering over any other node that has
        /// children expands it.
        /// </summary>
        private void tvParamValuesView_DragOver(object sender, DragEventArgs e)
        {
            TreeNode dropTargetNode = tvParamValuesView.GetNodeAt(this.tvParamValuesView.PointToClient(new Point(e.X, e.Y)));

            if (dropTargetNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (IsBaseParamValueNode(dropTargetNode))
            {
                DependentTextualParameter dropedDep = e.Data.GetData(typeof(DependentTextualParameter)) as DependentTextualParameter;

                if (dropedDep == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                bool exists = false;
                foreach (TreeNode dependNode in dropTargetNode.Nodes)
                {
                    if (dependNode.Text.Equals(dropedDep.Description, StringComparison.InvariantCultureIgnoreCase))
                    {
                        exists = true;
                        break;
                    }
                }

                e.Effect = exists ? DragDropEffects.None : DragDropEffects.Copy;
                return;
            }

            if (dropTargetNode.Nodes.Count > 0)
            {
                dropTargetNode.Expand();
            }

            e.Effect = DragDropEffects.None;
        }

        private TreeNode m_OldSelectNode;
        private ParamTextValue _textualDefaultValue;

        /// <summary>
        /// A right-click selects the clicked node, then picks a menu by tag. A dependent parameter
        /// gets the parameter menu, with the show/hide caption set from HiddenFromUser; a node
        /// whose parent is a dependent parameter gets the value menu. The menu handlers later act
        /// on tvParamValuesView.SelectedNode, which is why the selection is set before any menu is
        /// shown.
        /// </summary>
        private void tvParamValuesView_MouseUp(object sender, MouseEventArgs e)
        {
            // Show menu only if the right mouse button is clicked.
            if (e.Button == MouseButtons.Right)
            {

                // Point where the mouse is clicked.
                Point p = new Point(e.X, e.Y);

                // Get the node that the user has clicked.
                TreeNode node = tvParamValuesView.GetNodeAt(p);
                if (node != null)
                {
                    // Select the node the user has clicked.
                    // The node appears selected until the menu is displayed on the screen.
                    m_OldSelectNode = tvParamValuesView.SelectedNode;
                    tvParamValuesView.SelectedNode = node;

                    if (tvParamValuesView.SelectedNode.Level == 2 || tvParamValuesView.SelectedNode.Level == 3)
                    {
                        cmsValueDependentParamAdministration.Show(tvParamValuesView, p);
                    }
                    if (node.Tag is DependentTextualParameter)
                    {
                        if ((node.Tag as DependentTextualParameter).HiddenFromUser)
                        {
                            this.cmsValueDependentParamAdministration_showhide.Text = "make visible";
                        }
                        else
                        {
                            this.cmsValueDependentParamAdministration_showhide.Text = "make hidden";
                        }
                        cmsValueDependentParamAdministration.Show(tvParamValuesView, p);
                    }
                    else if ((node.Parent != null) && (node.Parent.Tag is DependentTextualParameter))
                    {
                        cmsValueDepParamValueAdministration.Show(tvParamValuesView, p);
                    }
                    m_OldSelectNode = null;
                }
            }
        }

        /// <summary>
        /// A right-click selects the entry under the pointer, if there is one, before the menu
        /// opens. IndexFromPoint returns ListBox.NoMatches (-1) over empty space.
        /// </summary>
        private void lbDependentParams_MouseUp(object sender, MouseEventArgs e)
        {
            // Show menu only if the right mouse button is clicked.
            if (e.Button == MouseButtons.Right)
            {

                // Point where the mouse is clicked.
                Point p = new Point(e.X, e.Y);

                // Get the item that the user has clicked.
                int index = this.lbDependentParams.IndexFromPoint(p);
                bool itemSelected = false;
                if ((this.lbDependentParams.Items.Count != 0) && (index >= 0))
                {
                    this.lbDependentParams.SelectedIndex = index;
                    itemSelected = true;
                }
                else
                {
                    itemSelected = false;
                }
                cmsDependentParams.Show(this.lbDependentParams, p);
                // Set after Show because the Opening handler also sets this from SelectedItem.
                // Clicking empty space keeps any earlier selection, and this line hides Remove
                // regardless.
                this.cmsDependentParams_remove.Visible = itemSelected;
            }
        }

        /// <summary>
        /// The selected node is a dependent parameter here. The value-menu variant below passes the
        /// parent of a selected value, so both add a sibling value to the same parameter.
        /// </summary>
        private void cmsValueDependentParamAdministration_addValue_Click(object sender, EventArgs e)
        {
            TreeNode depParameterNode = tvParamValuesView.SelectedNode;
            AddDependentParameterValue(depParameterNode);
        }

        private void cmsValueDepParamValueAdministration_addValue_Click(object sender, EventArgs e)
        {
            TreeNode depParameterNode = tvParamValuesView.SelectedNode.Parent;
            AddDependentParameterValue(depParameterNode);
        }

        /// <summary>
        /// An empty answer or a cancelled box returns without changes. Duplicates are found through
        /// node keys (Name is the short name), which TreeNodeCollection compares
        /// case-insensitively. The new value is tied to the node above the parameter: a
        /// ParamTextValue for a top-level parameter or a DependentParamTextValue for a nested one.
        /// BaseValueReference stores that base's short name.
        /// </summary>
        private void AddDependentParameterValue(TreeNode depParameterNode)
        {
            string shortName = Microsoft.VisualBasic.Interaction.InputBox("Please specify dependent parameter value short name", "Create dependent parameter value", "", 500, 500);
            if (shortName == "")
            {
                return;
            }

            if (depParameterNode.Nodes.ContainsKey(shortName))
            {
                MessageBox.Show("dependent parameter value with such short name already exists.");
                return;
            }

            DependentTextualParameter parentDepParam = depParameterNode.Tag as DependentTextualParameter;
            TreeNode tvNode = new TreeNode { Name = shortName, Text = shortName, ForeColor = DEP_PARAM_VALUE_COLOR };
            depParameterNode.Nodes.Add(tvNode);
            if (!depParameterNode.IsExpanded)
            {
                depParameterNode.Expand();
            }

            // Create backend objects
            if (depParameterNode.Parent.Tag is ParamTextValue)
            {
                ParamTextValue baseValue = depParameterNode.Parent.Tag as ParamTextValue;
                DependentParamTextValue newDepValue = new DependentParamTextValue
                {
                    ShortName = shortName,
                    Parameter = parentDepParam,
                    BaseValueReference = baseValue.ShortName
                };
                parentDepParam.AddDependentValue(newDepValue, baseValue);
                tvNode.Tag = newDepValue;
            }
            else if (depParameterNode.Parent.Tag is DependentParamTextValue)
            {
                DependentParamTextValue baseValue = depParameterNode.Parent.Tag as DependentParamTextValue;
                DependentParamTextValue newDepValue = new DependentParamTextValue
                {
                    ShortName = shortName,
                    Parameter = parentDepParam,
                    BaseValueReference = baseValue.ShortName
                };

                parentDepParam.AddDependentValue(newDepValue, baseValue);
                tvNode.Tag = newDepValue;
            }
        }

        /// <summary>
        /// Removes the selected parameter's value group for the value above it, then removes its
        /// node. The parameter itself stays in both lists.
        /// </summary>
        private void cmsValueDependentParamAdministration_remove_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("If you remove dependent parameter, all changes you have made will get lost. Would you like to continue?", "Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (result != DialogResult.Yes)
            {
                return;
            }

            TreeNode tvSelectedParam = tvParamValuesView.SelectedNode;

            DependentTextualParameter unregisteredParam = tvSelectedParam.Tag as DependentTextualParameter;
            // The parent is a base ParamTextValue at the top level and a value of the parent
            // dependent parameter when nested; the cast that does not fit gives null, which
            // removes nothing.
            ParamTextValue unregisteredParamParentValue = tvSelectedParam.Parent.Tag as ParamTextValue;
            unregisteredParam.RemoveDependentValueGroup(unregisteredParamParentValue);
            unregisteredParam.RemoveDependentValueGroup(tvSelectedParam.Parent.Tag as DependentParamTextValue);

            tvSelectedParam.Remove();
        }

        /// <summary>
        /// Hides Remove when no list entry is selected.
        /// </summary>
        private void cmsDependentParams_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.lbDependentParams.SelectedItem == null)
            {
                this.cmsDependentParams_remove.Visible = false;
            }
            else
            {
                this.cmsDependentParams_remove.Visible = true;
            }
        }

        /// <summary>
        /// Names are checked case-insensitively against the top-level list only. The new parameter
        /// starts with no value groups and goes into both lists, so it shows in the tree only once
        /// it has been dropped on a base value and given a value.
        /// </summary>
        private void cmsDependentParams_add_Click(object sender, EventArgs e)
        {
            string paramShortName = Microsoft.VisualBasic.Interaction.InputBox("Please specify dependent parameter short name", "Create dependent parameter", "", 500, 500);
            // A cancelled input box gives an empty string, as an empty answer does.
            if (paramShortName == "")
            {
                return;
            }

            if (!Helper.IsValidShortName(paramShortName))
            {
                MessageBox.Show(Helper.ValidShortNameDescription);
                return;
            }

            if (_currDependentParameterList.Any(p => p.ShortName.Equals(paramShortName, StringComparison.InvariantCultureIgnoreCase)))
            {
                MessageBox.Show("dependent parameter with such short name already exists.");
                return;
            }

            var newDependentParam = new DependentTextualParameter();
            newDependentParam.ShortName = paramShortName;
            newDependentParam.DependentValues = new List<DependentTextualParameterValueGroup>();

            _currDependentParameterList.Add(newDependentParam);
            _dependentParameterList.Add(newDependentParam);
        }

        private void cmsDependentParams_remove_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("This will remove dependent parameter and all values assigned to parent parameter values. Would you like to continue=", "Warning",
               MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (result != DialogResult.Yes)
            {
                return;
            }

            // This removes the parameter from the top-level list and the full list, so the tree
            // leaves it out when next built. Its tree nodes are not touched here.
            _dependentParameterList.Remove(lbDependentParams.SelectedItem as DependentTextualParameter);
            _currDependentParameterList.Remove(lbDependentParams.SelectedItem as DependentTextualParameter);
        }

        /// <summary>
        /// Removes the selected dependent value from its parameter. The base is the grandparent
        /// node: a ParamTextValue at top level or a DependentParamTextValue when nested. The whole
        /// subtree of the value goes with its node.
        /// </summary>
        private void cmsValueDepParamValueAdministration_remove_Click(object sender, EventArgs e)
        {
            TreeNode tvNode = tvParamValuesView.SelectedNode;
            DependentTextualParameter parentDependentParam = tvNode.Parent.Tag as DependentTextualParameter;

            if (tvNode.Parent.Parent.Tag is ParamTextValue)
            {
                parentDependentParam.RemoveDependentValue(tvNode.Tag as DependentParamTextValue, tvNode.Parent.Parent.Tag as ParamTextValue);
            }
            else if (tvNode.Tag is DependentParamTextValue)
            {
                parentDependentParam.RemoveDependentValue(tvNode.Tag as DependentParamTextValue, tvNode.Parent.Parent.Tag as DependentParamTextValue);
            }

            tvNode.Remove();
        }

        /// <summary>
        /// Creates a nested dependent parameter under the selected dependent value, with the
        /// group's DependentParameter as its ParentDependent. If the group already lists a
        /// parameter with that name, compared case-insensitively, that parameter is reused, and
        /// only a new tree node is added for it.
        /// </summary>
        private void cmsValueDepParamValueAdministration_addParameter_Click(object sender, EventArgs e)
        {
            TreeNode selectedTreeNode = tvParamValuesView.SelectedNode;
            DependentParamTextValue depParamValue = selectedTreeNode.Tag as DependentParamTextValue;
            DependentTextualParameterValueGroup valueGroup = depParamValue.ValueGroup;

            string paramShortName = Microsoft.VisualBasic.Interaction.InputBox("Please specify dependent parameter short name", "Create dependent parameter", "", 500, 500);
            // Unlike the other prompts, this one also rejects a name made only of spaces.
            if ((paramShortName == null) || (paramShortName.Trim().Equals("")))
            {
                return;
            }

            if (!Helper.IsValidShortName(paramShortName))
            {
                MessageBox.Show(Helper.ValidShortNameDescription);
                return;
            }

            // check for existing parameter
            DependentTextualParameter newParam = new DependentTextualParameter();
            newParam.ShortName = paramShortName;
            newParam.DependentValues = new List<DependentTextualParameterValueGroup>();
            newParam.ParentDependent = valueGroup.DependentParameter;

            bool addParamToGroup = true;
            if ((valueGroup.DependentTextualParameterList != null) &&
                valueGroup.DependentTextualParameterList.Any(p => p.ShortName.Equals(paramShortName, StringComparison.InvariantCultureIgnoreCase)))
            {
                newParam = valueGroup.DependentTextualParameterList.First(p => p.ShortName.Equals(paramShortName, StringComparison.InvariantCultureIgnoreCase));
                addParamToGroup = false;
            }
            if (addParamToGroup)
            {
                valueGroup.AddDependentParameter(newParam);
            }
            TreeNode tvNode = new TreeNode { Text = paramShortName, ForeColor = DEP_PARAM_COLOR, Tag = newParam };
            selectedTreeNode.Nodes.Add(tvNode);
        }

        /// <summary>
        /// Flips HiddenFromUser, then rebuilds the dependent tree from the model. The rebuild drops
        /// nodes that exist only in the tree, such as a dropped parameter without values, and the
        /// recreated subtrees start collapsed.
        /// </summary>
        private void cmsValueDependentParamAdministration_showhide_Click(object sender, EventArgs e)
        {
            TreeNode tvSelectedParam = tvParamValuesView.SelectedNode;
            DependentTextualParameter depParam = tvSelectedParam.Tag as DependentTextualParameter;
            depParam.HiddenFromUser = !depParam.HiddenFromUser;

            // rebind the whole dependent tree - a little bit clumsy, but works
            BindDependentParameters();
        }
    }
}
