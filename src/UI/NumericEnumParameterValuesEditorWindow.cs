/*
 * A dialog that wraps the numeric enum editor control for a single parameter. It chooses which
 * list and default the control shows from the override checkbox, the Parameter and
 * EnforceBaseValuesBehaviour. EnforceBaseValuesBehaviour has to be set before Parameter, because
 * the Parameter setter reads it. After OK, the caller reads Values, DefaultValue and
 * OverrideBaseValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;

namespace WorkParamConfigTool.UI
{
    public partial class NumericEnumParameterValuesEditorWindow : Form
    {
        /// <summary>
        /// Hidden so the forms designer does not write this pass-through property into the form's
        /// generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<DoubleEnumValue> Values
        {
            get { return numericEnumParameterValueEditorCtrl1.Values; }
            private set { numericEnumParameterValueEditorCtrl1.Values = value; }
        }

        public DoubleEnumValue DefaultValue
        {
            get { return numericEnumParameterValueEditorCtrl1.DefaultValue; }
            private set { numericEnumParameterValueEditorCtrl1.DefaultValue = value; }
        }

        public bool OverrideBaseValues
        {
            get { return cbUseUnderlyingDefaultValues.Checked; }
            private set
            {
                cbUseUnderlyingDefaultValues.Checked = value;
                // The handler is called directly because CheckedChanged does not fire when Checked
                // keeps its old value, and the control has to be loaded either way.
                cbUseDefaultValues_CheckedChanged(null, null);
            }
        }

        private NumericEnumWorkTypeParameter _parameter;

        public NumericEnumWorkTypeParameter Parameter
        {
            get { return _parameter; }
            set {
                _parameter = value;
                lParamName.Text = _parameter.Description;
                toolTip1.SetToolTip(lParamName, _parameter.ShortName);

                // When base behaviour is enforced, the dialog always starts with the override box
                // unchecked.
                OverrideBaseValues = !EnforceBaseValuesBehaviour && _parameter.AreValuesOverridden;
            }
        }

        private bool _enforceBaseValuesBehaviour;
        public bool EnforceBaseValuesBehaviour
        {
            get { return _enforceBaseValuesBehaviour; }
            set { _enforceBaseValuesBehaviour = value; }
        }

        public NumericEnumParameterValuesEditorWindow()
        {
            InitializeComponent();

            cbUseUnderlyingDefaultValues.CheckedChanged += cbUseDefaultValues_CheckedChanged;
        }

        /// <summary>
        /// Parameter must already be set, since both branches read from it.
        /// </summary>
        private void cbUseDefaultValues_CheckedChanged(object sender, EventArgs e)
        {
            // Entries can only be edited while overriding; otherwise the base values are shown for
            // default selection only.
            numericEnumParameterValueEditorCtrl1.AllowDefaultValueSelectionOnly = !OverrideBaseValues;

            if (OverrideBaseValues)
            {
                // Overriding a parameter that had no overrides, or under enforced base behaviour,
                // starts from an empty list with no default.
                Values = !EnforceBaseValuesBehaviour && Parameter.AreValuesOverridden ? Parameter.Values : new List<DoubleEnumValue>();
                DefaultValue = !EnforceBaseValuesBehaviour && Parameter.AreValuesOverridden ? Parameter.Value : null;
            }
            else
            {
                Values = EnforceBaseValuesBehaviour ? Parameter.Values : Parameter.UnderlyingValues;
                DefaultValue = EnforceBaseValuesBehaviour ? Parameter.Value : Parameter.UnderlyingDefaultValue;
            }
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // With override on and no entries, OK shows a warning and leaves DialogResult unset,
            // so the dialog stays open.
            if (OverrideBaseValues
                && Values.Any() == false)
            {
                MessageBox.Show("Please provide at least one value", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
