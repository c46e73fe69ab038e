/*
 * Edits an existing work parameter, or creates one when the constructor gets null, inside a dialog
 * that hosts a single modifier control. Initialize copies the parameter's fields into the control
 * and subscribes to its submit, cancel and type-change events. Submit routes to SaveNew or
 * UpdateData, which copy the control's values back onto a parameter object and persist it through
 * the DAO. Only a successful save raises WorkParameterUpdated and closes the form. The
 * _unsavedChanges flag decides whether closing the window asks for confirmation.
 */
using System.IO;
using System.Windows.Forms;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.DAO.Parameters;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;
using WorkParamConfigTool.UI.UserControls;
using DentalConfig;

namespace WorkParamConfigTool.UI
{
    public partial class WorkParameterProperty : Form
    {
        /// <summary>
        /// Subscribers receive the parameter that was just saved. After a create, this is the newly
        /// built object, because SaveNew stores it in _WorkParameter before the event fires.
        /// </summary>
        public delegate void WorkParameterUpdatedHandler(AParameter wp);
        public event WorkParameterUpdatedHandler WorkParameterUpdated;

        /// <summary>
        /// Null means the form is creating a new parameter. After SaveNew succeeds, it holds the
        /// saved object, so later logic treats it as an existing entry.
        /// </summary>
        private AParameter _WorkParameter;
        /// <summary>
        /// Starts true, so closing the window by any path other than Submit or Cancel shows the
        /// confirmation prompt in FormClosing.
        /// </summary>
        private bool _unsavedChanges = true;
        
        /// <summary>
        /// Used both for persisting in Save and by the hosted control, which receives it in
        /// Initialize.
        /// </summary>
        private DAOFactory _daoFactory;

        /// <summary>
        /// Both fields are assigned before Initialize runs, because Initialize reads them to fill
        /// the control.
        /// </summary>
        public WorkParameterProperty(AParameter wp, DAOFactory daoFactory)
        {
            _daoFactory = daoFactory;
            _WorkParameter = wp;
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// With no subscribers this does nothing.
        /// </summary>
        protected virtual void OnWorkParameterUpdated()
        {
            if (WorkParameterUpdated != null)
            {
                WorkParameterUpdated(_WorkParameter);
            }
        }

        /// <summary>
        /// Method for dinamically configurating the control using variable values.
        /// </summary>
        private void Initialize()
        {
            // Replaces the label text the designer set on the control.
            workParameterModifierControl.LabelShortName = "Short name";
            // Subscribe for the events.
            workParameterModifierControl.SubmitClicked += new WorkParameterModifierControl.SubmitClickedHandler(workParameterModifierControl_SubmitClicked);
            // Initialize is called only from the constructor, so each handler is attached once.
            workParameterModifierControl.CancelClicked += new WorkParameterModifierControl.CancelClickedHandler(workParameterModifierControl_CancelClicked);
            workParameterModifierControl.ParameterTypeChanged += new WorkParameterModifierControl.ParameterTypeChangedHandler(workParameterModifierControl_ParameterTypeChanged);
            
            workParameterModifierControl.DAOFactory = _daoFactory;

            #region initialize data
            // A new entry defaults to a numeric range type, and its short name stays editable
            // because ShortNameEnabled keeps the designer value true.
            if (_WorkParameter == null)
            {
                workParameterModifierControl.NewEntry = true;
                workParameterModifierControl.ShortName = "";
                workParameterModifierControl.ParameterType = ParameterTypeEnum.NumericRange;

                workParameterModifierControl.NewParameter = true;
            }
            else if (_WorkParameter is NumericParameterRanged)
            {
                // A null unit is shown as an empty string. The short name is locked for every
                // existing parameter of the three known types.
                var ranged = _WorkParameter as NumericParameterRanged;

                workParameterModifierControl.NewEntry = false;
                workParameterModifierControl.ParameterType = ParameterTypeEnum.NumericRange;
                workParameterModifierControl.ShortName = ranged.ShortName;
                workParameterModifierControl.Unit = ranged.Unit == null ? "" : ranged.Unit;
                workParameterModifierControl.MinValue = ranged.MinValue;
                workParameterModifierControl.MaxValue = ranged.MaxValue;
                workParameterModifierControl.StepSize = ranged.StepSize;
                workParameterModifierControl.ShortNameEnabled = false;
                workParameterModifierControl.NewParameter = false;
                workParameterModifierControl.NumericDefaultValue = ranged.DefaultValue;
            }
            else if (_WorkParameter is NumericParameterEnumerative)
            {
                // The enumerated values list and its default are handed to the control as they are
                // on the parameter.
                var pe = _WorkParameter as NumericParameterEnumerative;

                workParameterModifierControl.NewEntry = false;
                workParameterModifierControl.ParameterType = ParameterTypeEnum.NumericEnum;
                workParameterModifierControl.ShortName = pe.ShortName;
                workParameterModifierControl.NumericEnumDefaultValue = pe.DefaultValueObject;
                workParameterModifierControl.NumericEnumValues = pe.Values;
                workParameterModifierControl.ShortNameEnabled = false;
                workParameterModifierControl.NewParameter = false;
            }
            else if (_WorkParameter is TextualParameter)
            {
                // Besides values and default, the dependent-parameter list and the
                // last-selected-as-default flag are carried over.
                TextualParameter tp = _WorkParameter as TextualParameter;

                workParameterModifierControl.NewEntry = false;
                workParameterModifierControl.ParameterType = ParameterTypeEnum.Textual;
                workParameterModifierControl.ShortName = tp.ShortName;
                workParameterModifierControl.ParameterValues = tp.ParameterList;
                workParameterModifierControl.ShortNameEnabled = false;
                workParameterModifierControl.NewParameter = false;
                workParameterModifierControl.TextualDefaultValue = tp.DefaultValue;
                workParameterModifierControl.DependentParameterList  = tp.DependentParameterList;
                workParameterModifierControl.UseLastSelectedValueAsDefaultInProject = tp.UseLastSelectedValueAsDefaultInProject;
            }

            // These flags are copied for any existing parameter. If it matches none of the three
            // subtypes above, the control keeps the designer's UnSet type.
            if (_WorkParameter != null)
            {
                workParameterModifierControl.HiddenFromUser = _WorkParameter.HiddenFromUser;
                workParameterModifierControl.AdvancedParameter = _WorkParameter.AdvancedParameter;
                workParameterModifierControl.ExcludeInMultiDieMode = _WorkParameter.ExcludeInMultiDieMode;
            }
            #endregion
        }

        #region Events
        /// <summary>
        /// Both numeric types and any other value use the narrow 324 by 490 layout. Only Textual
        /// widens the window to 900.
        /// </summary>
        void workParameterModifierControl_ParameterTypeChanged(ParameterTypeEnum newType)
        {
            switch (newType)
            {
                case ParameterTypeEnum.NumericEnum:
                case ParameterTypeEnum.NumericRange: Size = new System.Drawing.Size(ScaleToDpi(324), ScaleToDpi(490)); break;
                case ParameterTypeEnum.Textual: Size = new System.Drawing.Size(ScaleToDpi(900), ScaleToDpi(490)); break;
                default: Size = new System.Drawing.Size(ScaleToDpi(324), ScaleToDpi(490)); break;
            }
        }

        /// <summary>
        /// Scales a size by the horizontal DPI relative to 96, and applies that factor to widths
        /// and heights alike. At 144 DPI, 324 becomes 486, and the result is truncated to an int.
        /// </summary>
        int ScaleToDpi(double size)
        {
            double dpiX = 0;
            double dpiY = 0;
            SolverenSystemHelper.GetDPISettings(out dpiX, out dpiY);

            return (int)(size * (dpiX / 96));
        }
        private void workParameterModifierControl_SubmitClicked()
        {
            // The flag is cleared before Close so FormClosing does not ask for confirmation. If
            // saving fails, the dialog stays open and a later window close closes it without a
            // prompt.
            _unsavedChanges = false;

            // The null check picks create or update, so a form opened for a new entry creates it
            // on the first submit.
            if (_WorkParameter == null)
            {
                if (!SaveNew()) return;
            }
            else
            {
                if (!UpdateData()) return;
            }

            // Reached only when the save path returned true, so listeners never see a rejected
            // parameter.
            OnWorkParameterUpdated();
            Close();
        }

        /// <summary>
        /// Clearing the flag first lets Close proceed without the confirmation prompt.
        /// </summary>
        private void workParameterModifierControl_CancelClicked()
        {
            _unsavedChanges = false;
            Close();
        }

        /// <summary>
        /// Update data of the provided database with the data from the tool window.
        /// </summary>
        private bool UpdateData()
        {
            // generic
            _WorkParameter.HiddenFromUser = workParameterModifierControl.HiddenFromUser;
            // Generic flags are written before the type-specific branch, so they stay on the
            // object even if the textual check below returns false.
            _WorkParameter.AdvancedParameter = workParameterModifierControl.AdvancedParameter;
            _WorkParameter.ExcludeInMultiDieMode = workParameterModifierControl.ExcludeInMultiDieMode;

            // type specific
            switch (workParameterModifierControl.ParameterType)
            {
                // The branch follows the control's current type, which Initialize set from the
                // object's runtime type.
                case ParameterTypeEnum.NumericRange:
                    #region
                    {
                        var ranged = _WorkParameter as NumericParameterRanged;

                        ranged.MinValue = workParameterModifierControl.MinValue;
                        ranged.MaxValue = workParameterModifierControl.MaxValue;
                        ranged.StepSize = workParameterModifierControl.StepSize;
                        // Unlike Initialize, an empty unit is written back as whatever string the
                        // control holds.
                        ranged.Unit = workParameterModifierControl.Unit;
                        ranged.DefaultValue = workParameterModifierControl.NumericDefaultValue;
                    }
                    #endregion
                    break;
                case ParameterTypeEnum.NumericEnum:
                    #region
                    {
                        var pe = _WorkParameter as NumericParameterEnumerative;

                        pe.DefaultValueObject = workParameterModifierControl.NumericEnumDefaultValue;
                        // The default is assigned before the values list, and both come straight
                        // from the control.
                        pe.Values = workParameterModifierControl.NumericEnumValues;
                    }
                    #endregion
                    break;
                case ParameterTypeEnum.Textual:
                    #region
                    {
                        var tp = _WorkParameter as TextualParameter;

                        // As in SaveNew, at least one text value is required, since the default can
                        // fall back to the first entry.
                        if (workParameterModifierControl.ParameterValues.Count == 0)
                        {
                            MessageBox.Show("at least one value must be specified", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // The control's list replaces the parameter's list.
                        tp.ParameterList = workParameterModifierControl.ParameterValues;
                        tp.UseLastSelectedValueAsDefaultInProject = workParameterModifierControl.UseLastSelectedValueAsDefaultInProject;
                        // Only entries without an owner get this parameter as their
                        // back-reference. Entries that already have one keep it.
                        foreach (var value in tp.ParameterList)
                        {
                            if (value.Parameter == null)
                            {
                                value.Parameter = tp;
                            }
                        }
                        // A null default falls back to the first entry, which the count check
                        // above guarantees exists.
                        if (workParameterModifierControl.TextualDefaultValue == null)
                        {
                            tp.DefaultValue = tp.ParameterList[0];
                        }
                        else
                        {
                            tp.DefaultValue = workParameterModifierControl.TextualDefaultValue;
                        }
                        // Dependent parameters are copied last and are not validated here.
                        tp.DependentParameterList = workParameterModifierControl.DependentParameterList;
                    }
                    #endregion
                    break;
            }
            // The in-memory object has already been changed when saving starts. A rejected save
            // leaves those changes on the object, and the form stays open.
            return Save(_WorkParameter);
        }

        /// <summary>
        /// Builds a fresh parameter of the chosen type and saves it. It returns false without
        /// saving when validation fails or the type is not one of the three handled ones.
        /// </summary>
        private bool SaveNew()
        {
            AParameter np = null;
            switch (workParameterModifierControl.ParameterType)
            {
                case ParameterTypeEnum.NumericRange:
                    #region
                    // The numeric range type has no validation here, so any min, max and step the
                    // control holds are taken over.
                    np = new NumericParameterRanged();
                    (np as NumericParameterRanged).MaxValue = workParameterModifierControl.MaxValue;
                    (np as NumericParameterRanged).MinValue = workParameterModifierControl.MinValue;
                    (np as NumericParameterRanged).Unit = workParameterModifierControl.Unit;
                    (np as NumericParameterRanged).StepSize = workParameterModifierControl.StepSize;
                    (np as NumericParameterRanged).DefaultValue = workParameterModifierControl.NumericDefaultValue;
                    #endregion
                    break;
                case ParameterTypeEnum.NumericEnum:
                    #region
                    {
                        // A null or empty list is rejected, since the default below may fall back
                        // to the first value.
                        if (workParameterModifierControl.NumericEnumValues == null || workParameterModifierControl.NumericEnumValues.Count == 0)
                        {
                            MessageBox.Show("at least one value must be specified", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        var npe = new NumericParameterEnumerative();
                        npe.Values = workParameterModifierControl.NumericEnumValues;
                        var defaultValue = workParameterModifierControl.NumericEnumDefaultValue;
                        // With no default chosen in the control, the first value becomes the
                        // default. For values 0.5 and 1.0, that gives 0.5.
                        npe.DefaultValueObject = defaultValue ?? npe.Values[0];

                        np = npe;
                    }
                    #endregion
                    break;
                case ParameterTypeEnum.Textual:
                    #region
                    // The object is created before the empty-list check, but on failure it is
                    // dropped without being saved.
                    np = new TextualParameter();
                    (np as TextualParameter).UseLastSelectedValueAsDefaultInProject = workParameterModifierControl.UseLastSelectedValueAsDefaultInProject;

                    if (workParameterModifierControl.ParameterValues.Count == 0)
                    {
                        MessageBox.Show("at least one value must be specified", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    (np as TextualParameter).ParameterList = workParameterModifierControl.ParameterValues;
                    foreach (var value in (np as TextualParameter).ParameterList)
                    {
                        // Every value's back-reference is set to the new object, overwriting any
                        // existing owner.
                        value.Parameter = np as TextualParameter;
                    }
                    (np as TextualParameter).DefaultValue = workParameterModifierControl.TextualDefaultValue ?? (np as TextualParameter).ParameterList[0];
                    (np as TextualParameter).DependentParameterList = workParameterModifierControl.DependentParameterList;

                    #endregion
                    break;
                default:
                    // UnSet and any other type leave np null, so returning here keeps the generic
                    // section from dereferencing it.
                    return false;
            }

            #region generic
            // The short name is written only on create. UpdateData never changes it, which matches
            // the locked field for existing entries.
            np.ShortName = workParameterModifierControl.ShortName;
            np.HiddenFromUser = workParameterModifierControl.HiddenFromUser;
            np.AdvancedParameter = workParameterModifierControl.AdvancedParameter;
            np.ExcludeInMultiDieMode = workParameterModifierControl.ExcludeInMultiDieMode;
            
            // _WorkParameter is replaced and the short name locked only after the DAO accepted the
            // object, so a rejected create still counts as new.
            if (!Save(np)) return false;
            _WorkParameter = np;
            workParameterModifierControl.ShortNameEnabled = false;
            return true;
            #endregion
        }

        /// <summary>
        /// Only InvalidDataException from the DAO is turned into a message box and a false result.
        /// Any other exception propagates to the submit handler.
        /// </summary>
        private bool Save(AParameter wp)
        {
            IWorkParameterDAO wpDao = _daoFactory.WorkParameterDAO;
    
            try
            {
                wpDao.Save(wp);
            }
            catch (InvalidDataException e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;

        }
        /// <summary>
        /// Runs for every close, including those triggered by Submit and Cancel, which clear the
        /// flag beforehand so no question is asked.
        /// </summary>
        private void WorkParameterProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono validates every child, hidden editors too, before closing and cancels the close
            // when one of them is empty; only the answer below may keep the window open.
            e.Cancel = false;
            // The prompt appears only while the flag is still true, for example after closing with
            // the title bar button.
            if (_unsavedChanges)
            {
                DialogResult result = MessageBox.Show("Any unsaved changes will be lost if you close this window. Continue?",
                    "Suspend changes?", MessageBoxButtons.YesNo);

                // Answering No keeps the window open. Yes lets the close go ahead and discards the
                // edits.
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

    }
}
