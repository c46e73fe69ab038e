namespace WorkParamConfigTool.UI.UserControls
{
    partial class WorkParameterModifierControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkParamConfigTool.UI.UserControls.WorkParameterModifierControl));
            this.lShortName = new System.Windows.Forms.Label();
            this.txtShortName = new System.Windows.Forms.TextBox();
            this.bSubmit = new System.Windows.Forms.Button();
            this.lMinValue = new System.Windows.Forms.Label();
            this.tbMinValue = new System.Windows.Forms.TextBox();
            this.lMaxValue = new System.Windows.Forms.Label();
            this.tBMaxValue = new System.Windows.Forms.TextBox();
            this.LUnit = new System.Windows.Forms.Label();
            this.tbUnit = new System.Windows.Forms.TextBox();
            this.lStepSize = new System.Windows.Forms.Label();
            this.tbStepSize = new System.Windows.Forms.TextBox();
            this.panelTextParams = new System.Windows.Forms.Panel();
            this.cbIsDefaultValue = new System.Windows.Forms.CheckBox();
            this.lShortNameValue = new System.Windows.Forms.Label();
            this.tbValueShortName = new System.Windows.Forms.TextBox();
            this.bSaveValue = new System.Windows.Forms.Button();
            this.dgvAvalValues = new System.Windows.Forms.DataGridView();
            this.bDeleteValue = new System.Windows.Forms.Button();
            this.bNewValue = new System.Windows.Forms.Button();
            this.panelNumEnum = new System.Windows.Forms.Panel();
            this.numericEnumParameterValueEditorCtrl1 = new WorkParamConfigTool.UI.NumericEnumParameterValueEditorCtrl();
            this.panelNumericParams = new System.Windows.Forms.Panel();
            this.tBNumericGlobalDefault = new System.Windows.Forms.TextBox();
            this.lGlobalDefault = new System.Windows.Forms.Label();
            this.rbTextType = new System.Windows.Forms.RadioButton();
            this.groupBoxParameterType = new System.Windows.Forms.GroupBox();
            this.rbNumericEnum = new System.Windows.Forms.RadioButton();
            this.rbNumericType = new System.Windows.Forms.RadioButton();
            this.cBHiddenFromUser = new System.Windows.Forms.CheckBox();
            this.cBAdvanced = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbExcludeInMultidie = new System.Windows.Forms.CheckBox();
            this.cbUseLastValueAsNew = new System.Windows.Forms.CheckBox();
            this.tvParamValuesView = new System.Windows.Forms.TreeView();
            this.lbDependentParams = new System.Windows.Forms.ListBox();
            this.gbDependentParams = new System.Windows.Forms.GroupBox();
            this.cmsDependentParams = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsDependentParams_add = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDependentParams_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsValueDependentParamAdministration = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsValueDependentParamAdministration_addValue = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsValueDependentParamAdministration_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsValueDependentParamAdministration_showhide = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsValueDepParamValueAdministration = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsValueDepParamValueAdministration_addValue = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsValueDepParamValueAdministration_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.addParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ttDependentParamList = new System.Windows.Forms.ToolTip(this.components);
            this.labelDepParamHidden = new System.Windows.Forms.Label();
            this.panelDepParams = new System.Windows.Forms.Panel();
            this.bCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelDepParamValue = new System.Windows.Forms.Label();
            this.labelDepParam = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelTextParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvalValues)).BeginInit();
            this.panelNumEnum.SuspendLayout();
            this.panelNumericParams.SuspendLayout();
            this.groupBoxParameterType.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbDependentParams.SuspendLayout();
            this.cmsDependentParams.SuspendLayout();
            this.cmsValueDependentParamAdministration.SuspendLayout();
            this.cmsValueDepParamValueAdministration.SuspendLayout();
            this.panelDepParams.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lShortName
            // 
            this.lShortName.AutoSize = true;
            this.lShortName.Location = new System.Drawing.Point(12, 22);
            this.lShortName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lShortName.Name = "lShortName";
            this.lShortName.Size = new System.Drawing.Size(92, 20);
            this.lShortName.TabIndex = 8;
            this.lShortName.Text = "Short name";
            // 
            // txtShortName
            // 
            this.txtShortName.Location = new System.Drawing.Point(122, 17);
            this.txtShortName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new System.Drawing.Size(330, 26);
            this.txtShortName.TabIndex = 6;
            // 
            // bSubmit
            // 
            this.bSubmit.Location = new System.Drawing.Point(0, 629);
            this.bSubmit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bSubmit.Name = "bSubmit";
            this.bSubmit.Size = new System.Drawing.Size(296, 54);
            this.bSubmit.TabIndex = 5;
            this.bSubmit.Text = "OK";
            this.bSubmit.UseVisualStyleBackColor = true;
            this.bSubmit.Click += new System.EventHandler(this.bSubmit_Click);
            // 
            // lMinValue
            // 
            this.lMinValue.AutoSize = true;
            this.lMinValue.Location = new System.Drawing.Point(33, 38);
            this.lMinValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lMinValue.Name = "lMinValue";
            this.lMinValue.Size = new System.Drawing.Size(103, 20);
            this.lMinValue.TabIndex = 10;
            this.lMinValue.Text = "Minimal value";
            // 
            // tbMinValue
            // 
            this.tbMinValue.Location = new System.Drawing.Point(142, 34);
            this.tbMinValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbMinValue.Name = "tbMinValue";
            this.tbMinValue.Size = new System.Drawing.Size(78, 26);
            this.tbMinValue.TabIndex = 11;
            // 
            // lMaxValue
            // 
            this.lMaxValue.AutoSize = true;
            this.lMaxValue.Location = new System.Drawing.Point(232, 38);
            this.lMaxValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lMaxValue.Name = "lMaxValue";
            this.lMaxValue.Size = new System.Drawing.Size(107, 20);
            this.lMaxValue.TabIndex = 12;
            this.lMaxValue.Text = "Maximal value";
            // 
            // tBMaxValue
            // 
            this.tBMaxValue.Location = new System.Drawing.Point(351, 34);
            this.tBMaxValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tBMaxValue.Name = "tBMaxValue";
            this.tBMaxValue.Size = new System.Drawing.Size(78, 26);
            this.tBMaxValue.TabIndex = 13;
            // 
            // LUnit
            // 
            this.LUnit.AutoSize = true;
            this.LUnit.Location = new System.Drawing.Point(32, 97);
            this.LUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LUnit.Name = "LUnit";
            this.LUnit.Size = new System.Drawing.Size(38, 20);
            this.LUnit.TabIndex = 14;
            this.LUnit.Text = "Unit";
            // 
            // tbUnit
            // 
            this.tbUnit.Location = new System.Drawing.Point(142, 92);
            this.tbUnit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbUnit.Name = "tbUnit";
            this.tbUnit.Size = new System.Drawing.Size(78, 26);
            this.tbUnit.TabIndex = 15;
            // 
            // lStepSize
            // 
            this.lStepSize.AutoSize = true;
            this.lStepSize.Location = new System.Drawing.Point(232, 97);
            this.lStepSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lStepSize.Name = "lStepSize";
            this.lStepSize.Size = new System.Drawing.Size(75, 20);
            this.lStepSize.TabIndex = 16;
            this.lStepSize.Text = "Step size";
            // 
            // tbStepSize
            // 
            this.tbStepSize.Location = new System.Drawing.Point(351, 92);
            this.tbStepSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbStepSize.Name = "tbStepSize";
            this.tbStepSize.Size = new System.Drawing.Size(76, 26);
            this.tbStepSize.TabIndex = 17;
            // 
            // panelTextParams
            // 
            this.panelTextParams.Controls.Add(this.cbIsDefaultValue);
            this.panelTextParams.Controls.Add(this.lShortNameValue);
            this.panelTextParams.Controls.Add(this.tbValueShortName);
            this.panelTextParams.Controls.Add(this.bSaveValue);
            this.panelTextParams.Controls.Add(this.dgvAvalValues);
            this.panelTextParams.Controls.Add(this.bDeleteValue);
            this.panelTextParams.Controls.Add(this.bNewValue);
            this.panelTextParams.Location = new System.Drawing.Point(4, 209);
            this.panelTextParams.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelTextParams.Name = "panelTextParams";
            this.panelTextParams.Size = new System.Drawing.Size(453, 394);
            this.panelTextParams.TabIndex = 18;
            this.panelTextParams.Visible = false;
            // 
            // cbIsDefaultValue
            // 
            this.cbIsDefaultValue.AutoSize = true;
            this.cbIsDefaultValue.Location = new System.Drawing.Point(12, 328);
            this.cbIsDefaultValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbIsDefaultValue.Name = "cbIsDefaultValue";
            this.cbIsDefaultValue.Size = new System.Drawing.Size(128, 24);
            this.cbIsDefaultValue.TabIndex = 6;
            this.cbIsDefaultValue.Text = "Default value";
            this.cbIsDefaultValue.UseVisualStyleBackColor = true;
            this.cbIsDefaultValue.CheckedChanged += new System.EventHandler(this.cbIsDefaultValue_CheckedChanged);
            // 
            // lShortNameValue
            // 
            this.lShortNameValue.AutoSize = true;
            this.lShortNameValue.Location = new System.Drawing.Point(8, 292);
            this.lShortNameValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lShortNameValue.Name = "lShortNameValue";
            this.lShortNameValue.Size = new System.Drawing.Size(92, 20);
            this.lShortNameValue.TabIndex = 5;
            this.lShortNameValue.Text = "Short name";
            // 
            // tbValueShortName
            // 
            this.tbValueShortName.Location = new System.Drawing.Point(108, 288);
            this.tbValueShortName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbValueShortName.Name = "tbValueShortName";
            this.tbValueShortName.Size = new System.Drawing.Size(338, 26);
            this.tbValueShortName.TabIndex = 4;
            // 
            // bSaveValue
            // 
            this.bSaveValue.Location = new System.Drawing.Point(300, 354);
            this.bSaveValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bSaveValue.Name = "bSaveValue";
            this.bSaveValue.Size = new System.Drawing.Size(152, 35);
            this.bSaveValue.TabIndex = 3;
            this.bSaveValue.Text = "Save";
            this.bSaveValue.UseVisualStyleBackColor = true;
            this.bSaveValue.Click += new System.EventHandler(this.bSaveValue_Click);
            // 
            // dgvAvalValues
            // 
            this.dgvAvalValues.AllowUserToAddRows = false;
            this.dgvAvalValues.AllowUserToDeleteRows = false;
            this.dgvAvalValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAvalValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAvalValues.Location = new System.Drawing.Point(3, 5);
            this.dgvAvalValues.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgvAvalValues.MultiSelect = false;
            this.dgvAvalValues.Name = "dgvAvalValues";
            this.dgvAvalValues.ReadOnly = true;
            this.dgvAvalValues.RowHeadersVisible = false;
            this.dgvAvalValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAvalValues.Size = new System.Drawing.Size(448, 268);
            this.dgvAvalValues.TabIndex = 0;
            this.dgvAvalValues.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvAvalValues_RowStateChanged);
            // 
            // bDeleteValue
            // 
            this.bDeleteValue.Location = new System.Drawing.Point(0, 354);
            this.bDeleteValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bDeleteValue.Name = "bDeleteValue";
            this.bDeleteValue.Size = new System.Drawing.Size(150, 35);
            this.bDeleteValue.TabIndex = 1;
            this.bDeleteValue.Text = "Delete";
            this.bDeleteValue.UseVisualStyleBackColor = true;
            this.bDeleteValue.Click += new System.EventHandler(this.bDeleteValue_Click);
            // 
            // bNewValue
            // 
            this.bNewValue.Location = new System.Drawing.Point(159, 354);
            this.bNewValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bNewValue.Name = "bNewValue";
            this.bNewValue.Size = new System.Drawing.Size(132, 35);
            this.bNewValue.TabIndex = 2;
            this.bNewValue.Text = "New entry";
            this.bNewValue.UseVisualStyleBackColor = true;
            this.bNewValue.Click += new System.EventHandler(this.bNewValue_Click);
            // 
            // panelNumEnum
            // 
            this.panelNumEnum.Controls.Add(this.numericEnumParameterValueEditorCtrl1);
            this.panelNumEnum.Location = new System.Drawing.Point(3, 208);
            this.panelNumEnum.Name = "panelNumEnum";
            this.panelNumEnum.Size = new System.Drawing.Size(464, 404);
            this.panelNumEnum.TabIndex = 7;
            // 
            // numericEnumParameterValueEditorCtrl1
            // 
            this.numericEnumParameterValueEditorCtrl1.AllowDefaultValueSelectionOnly = false;
            this.numericEnumParameterValueEditorCtrl1.DefaultValue = null;
            this.numericEnumParameterValueEditorCtrl1.Location = new System.Drawing.Point(3, 3);
            this.numericEnumParameterValueEditorCtrl1.Name = "numericEnumParameterValueEditorCtrl1";
            this.numericEnumParameterValueEditorCtrl1.Size = new System.Drawing.Size(455, 390);
            this.numericEnumParameterValueEditorCtrl1.TabIndex = 0;
            this.numericEnumParameterValueEditorCtrl1.Values = ((System.Collections.Generic.IList<DentalDB.Base.WorkParameters.Model.Treatment.Parameters.DoubleEnumValue>)(resources.GetObject("numericEnumParameterValueEditorCtrl1.Values")));
            // 
            // panelNumericParams
            // 
            this.panelNumericParams.Controls.Add(this.tBNumericGlobalDefault);
            this.panelNumericParams.Controls.Add(this.lGlobalDefault);
            this.panelNumericParams.Controls.Add(this.tbMinValue);
            this.panelNumericParams.Controls.Add(this.lMinValue);
            this.panelNumericParams.Controls.Add(this.lMaxValue);
            this.panelNumericParams.Controls.Add(this.tbStepSize);
            this.panelNumericParams.Controls.Add(this.tBMaxValue);
            this.panelNumericParams.Controls.Add(this.lStepSize);
            this.panelNumericParams.Controls.Add(this.LUnit);
            this.panelNumericParams.Controls.Add(this.tbUnit);
            this.panelNumericParams.Location = new System.Drawing.Point(4, 274);
            this.panelNumericParams.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelNumericParams.Name = "panelNumericParams";
            this.panelNumericParams.Size = new System.Drawing.Size(453, 225);
            this.panelNumericParams.TabIndex = 21;
            // 
            // tBNumericGlobalDefault
            // 
            this.tBNumericGlobalDefault.Location = new System.Drawing.Point(280, 138);
            this.tBNumericGlobalDefault.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tBNumericGlobalDefault.Name = "tBNumericGlobalDefault";
            this.tBNumericGlobalDefault.Size = new System.Drawing.Size(148, 26);
            this.tBNumericGlobalDefault.TabIndex = 26;
            // 
            // lGlobalDefault
            // 
            this.lGlobalDefault.AutoSize = true;
            this.lGlobalDefault.Location = new System.Drawing.Point(33, 143);
            this.lGlobalDefault.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lGlobalDefault.Name = "lGlobalDefault";
            this.lGlobalDefault.Size = new System.Drawing.Size(149, 20);
            this.lGlobalDefault.TabIndex = 18;
            this.lGlobalDefault.Text = "Global default value";
            // 
            // rbTextType
            // 
            this.rbTextType.AutoSize = true;
            this.rbTextType.Location = new System.Drawing.Point(7, 29);
            this.rbTextType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbTextType.Name = "rbTextType";
            this.rbTextType.Size = new System.Drawing.Size(85, 24);
            this.rbTextType.TabIndex = 19;
            this.rbTextType.TabStop = true;
            this.rbTextType.Text = "Textual";
            this.rbTextType.UseVisualStyleBackColor = true;
            this.rbTextType.CheckedChanged += new System.EventHandler(this.TextType_CheckedChanged);
            // 
            // groupBoxParameterType
            // 
            this.groupBoxParameterType.Controls.Add(this.rbNumericEnum);
            this.groupBoxParameterType.Controls.Add(this.rbNumericType);
            this.groupBoxParameterType.Controls.Add(this.rbTextType);
            this.groupBoxParameterType.Location = new System.Drawing.Point(9, 53);
            this.groupBoxParameterType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxParameterType.Name = "groupBoxParameterType";
            this.groupBoxParameterType.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxParameterType.Size = new System.Drawing.Size(178, 147);
            this.groupBoxParameterType.TabIndex = 20;
            this.groupBoxParameterType.TabStop = false;
            this.groupBoxParameterType.Text = "Parameter type";
            // 
            // rbNumericEnum
            // 
            this.rbNumericEnum.AutoSize = true;
            this.rbNumericEnum.Location = new System.Drawing.Point(9, 94);
            this.rbNumericEnum.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbNumericEnum.Name = "rbNumericEnum";
            this.rbNumericEnum.Size = new System.Drawing.Size(146, 24);
            this.rbNumericEnum.TabIndex = 21;
            this.rbNumericEnum.TabStop = true;
            this.rbNumericEnum.Text = "Numeric (enum)";
            this.rbNumericEnum.UseVisualStyleBackColor = true;
            this.rbNumericEnum.CheckedChanged += new System.EventHandler(this.rbNumericEnum_CheckedChanged);
            // 
            // rbNumericType
            // 
            this.rbNumericType.AutoSize = true;
            this.rbNumericType.Location = new System.Drawing.Point(7, 63);
            this.rbNumericType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbNumericType.Name = "rbNumericType";
            this.rbNumericType.Size = new System.Drawing.Size(163, 24);
            this.rbNumericType.TabIndex = 20;
            this.rbNumericType.TabStop = true;
            this.rbNumericType.Text = "Numeric (Ranged)";
            this.rbNumericType.UseVisualStyleBackColor = true;
            this.rbNumericType.CheckedChanged += new System.EventHandler(this.rbNumericType_CheckedChanged);
            // 
            // cBHiddenFromUser
            // 
            this.cBHiddenFromUser.AutoSize = true;
            this.cBHiddenFromUser.Location = new System.Drawing.Point(8, 26);
            this.cBHiddenFromUser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cBHiddenFromUser.Name = "cBHiddenFromUser";
            this.cBHiddenFromUser.Size = new System.Drawing.Size(139, 24);
            this.cBHiddenFromUser.TabIndex = 23;
            this.cBHiddenFromUser.Text = "Hide from user";
            this.cBHiddenFromUser.UseVisualStyleBackColor = true;
            // 
            // cBAdvanced
            // 
            this.cBAdvanced.AutoSize = true;
            this.cBAdvanced.Location = new System.Drawing.Point(8, 51);
            this.cBAdvanced.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cBAdvanced.Name = "cBAdvanced";
            this.cBAdvanced.Size = new System.Drawing.Size(183, 24);
            this.cBAdvanced.TabIndex = 24;
            this.cBAdvanced.Text = "Advanced parameter";
            this.cBAdvanced.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbUseLastValueAsNew);
            this.groupBox1.Controls.Add(this.cbExcludeInMultidie);
            this.groupBox1.Controls.Add(this.cBHiddenFromUser);
            this.groupBox1.Controls.Add(this.cBAdvanced);
            this.groupBox1.Location = new System.Drawing.Point(196, 53);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(256, 147);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameter settings";
            // 
            // cbExcludeInMultidie
            // 
            this.cbExcludeInMultidie.AutoSize = true;
            this.cbExcludeInMultidie.Location = new System.Drawing.Point(8, 77);
            this.cbExcludeInMultidie.Name = "cbExcludeInMultidie";
            this.cbExcludeInMultidie.Size = new System.Drawing.Size(165, 24);
            this.cbExcludeInMultidie.TabIndex = 26;
            this.cbExcludeInMultidie.Text = "Exclude in multidie";
            this.cbExcludeInMultidie.UseVisualStyleBackColor = true;
            // 
            // cbUseLastValueAsNew
            // 
            this.cbUseLastValueAsNew.AutoSize = true;
            this.cbUseLastValueAsNew.Location = new System.Drawing.Point(8, 105);
            this.cbUseLastValueAsNew.Name = "cbUseLastValueAsNew";
            this.cbUseLastValueAsNew.Size = new System.Drawing.Size(243, 24);
            this.cbUseLastValueAsNew.TabIndex = 25;
            this.cbUseLastValueAsNew.Text = "Use last used value as preset";
            this.ttDependentParamList.SetToolTip(this.cbUseLastValueAsNew, "Presets last used value for this parameter project wide, independent of used reco" +
        "nstruction type/material");
            this.cbUseLastValueAsNew.UseVisualStyleBackColor = true;
            // 
            // tvParamValuesView
            // 
            this.tvParamValuesView.AllowDrop = true;
            this.tvParamValuesView.Location = new System.Drawing.Point(9, 0);
            this.tvParamValuesView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tvParamValuesView.Name = "tvParamValuesView";
            this.tvParamValuesView.Size = new System.Drawing.Size(391, 349);
            this.tvParamValuesView.TabIndex = 26;
            this.tvParamValuesView.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvParamValuesView_DragDrop);
            this.tvParamValuesView.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvParamValuesView_DragEnter);
            this.tvParamValuesView.DragOver += new System.Windows.Forms.DragEventHandler(this.tvParamValuesView_DragOver);
            this.tvParamValuesView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvParamValuesView_MouseUp);
            // 
            // lbDependentParams
            // 
            this.lbDependentParams.FormattingEnabled = true;
            this.lbDependentParams.ItemHeight = 20;
            this.lbDependentParams.Location = new System.Drawing.Point(9, 29);
            this.lbDependentParams.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lbDependentParams.Name = "lbDependentParams";
            this.lbDependentParams.Size = new System.Drawing.Size(374, 284);
            this.lbDependentParams.Sorted = true;
            this.lbDependentParams.TabIndex = 27;
            this.lbDependentParams.DragOver += new System.Windows.Forms.DragEventHandler(this.lbDependentParams_DragOver);
            this.lbDependentParams.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbDependentParams_MouseDown);
            this.lbDependentParams.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbDependentParams_MouseUp);
            // 
            // gbDependentParams
            // 
            this.gbDependentParams.Controls.Add(this.lbDependentParams);
            this.gbDependentParams.Location = new System.Drawing.Point(9, 360);
            this.gbDependentParams.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbDependentParams.Name = "gbDependentParams";
            this.gbDependentParams.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbDependentParams.Size = new System.Drawing.Size(393, 338);
            this.gbDependentParams.TabIndex = 29;
            this.gbDependentParams.TabStop = false;
            this.gbDependentParams.Text = "dependent parameters (top level)";
            // 
            // cmsDependentParams
            // 
            this.cmsDependentParams.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsDependentParams.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsDependentParams_add,
            this.cmsDependentParams_remove});
            this.cmsDependentParams.Name = "cmsDependentParams";
            this.cmsDependentParams.Size = new System.Drawing.Size(162, 64);
            this.cmsDependentParams.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDependentParams_Opening);
            // 
            // cmsDependentParams_add
            // 
            this.cmsDependentParams_add.Name = "cmsDependentParams_add";
            this.cmsDependentParams_add.Size = new System.Drawing.Size(161, 30);
            this.cmsDependentParams_add.Text = "Add";
            this.cmsDependentParams_add.Click += new System.EventHandler(this.cmsDependentParams_add_Click);
            // 
            // cmsDependentParams_remove
            // 
            this.cmsDependentParams_remove.Name = "cmsDependentParams_remove";
            this.cmsDependentParams_remove.Size = new System.Drawing.Size(161, 30);
            this.cmsDependentParams_remove.Text = "Remove";
            this.cmsDependentParams_remove.Click += new System.EventHandler(this.cmsDependentParams_remove_Click);
            // 
            // cmsValueDependentParamAdministration
            // 
            this.cmsValueDependentParamAdministration.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsValueDependentParamAdministration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsValueDependentParamAdministration_addValue,
            this.cmsValueDependentParamAdministration_remove,
            this.cmsValueDependentParamAdministration_showhide});
            this.cmsValueDependentParamAdministration.Name = "cmsValueDependentParamAdministration";
            this.cmsValueDependentParamAdministration.Size = new System.Drawing.Size(181, 94);
            // 
            // cmsValueDependentParamAdministration_addValue
            // 
            this.cmsValueDependentParamAdministration_addValue.Name = "cmsValueDependentParamAdministration_addValue";
            this.cmsValueDependentParamAdministration_addValue.Size = new System.Drawing.Size(180, 30);
            this.cmsValueDependentParamAdministration_addValue.Text = "add value";
            this.cmsValueDependentParamAdministration_addValue.Click += new System.EventHandler(this.cmsValueDependentParamAdministration_addValue_Click);
            // 
            // cmsValueDependentParamAdministration_remove
            // 
            this.cmsValueDependentParamAdministration_remove.Name = "cmsValueDependentParamAdministration_remove";
            this.cmsValueDependentParamAdministration_remove.Size = new System.Drawing.Size(180, 30);
            this.cmsValueDependentParamAdministration_remove.Text = "remove";
            this.cmsValueDependentParamAdministration_remove.Click += new System.EventHandler(this.cmsValueDependentParamAdministration_remove_Click);
            // 
            // cmsValueDependentParamAdministration_showhide
            // 
            this.cmsValueDependentParamAdministration_showhide.Name = "cmsValueDependentParamAdministration_showhide";
            this.cmsValueDependentParamAdministration_showhide.Size = new System.Drawing.Size(180, 30);
            this.cmsValueDependentParamAdministration_showhide.Text = "show/hide";
            this.cmsValueDependentParamAdministration_showhide.Click += new System.EventHandler(this.cmsValueDependentParamAdministration_showhide_Click);
            // 
            // cmsValueDepParamValueAdministration
            // 
            this.cmsValueDepParamValueAdministration.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsValueDepParamValueAdministration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsValueDepParamValueAdministration_addValue,
            this.cmsValueDepParamValueAdministration_remove,
            this.addParameterToolStripMenuItem});
            this.cmsValueDepParamValueAdministration.Name = "cmsValueDepParamValueAdministration";
            this.cmsValueDepParamValueAdministration.Size = new System.Drawing.Size(215, 94);
            // 
            // cmsValueDepParamValueAdministration_addValue
            // 
            this.cmsValueDepParamValueAdministration_addValue.Name = "cmsValueDepParamValueAdministration_addValue";
            this.cmsValueDepParamValueAdministration_addValue.Size = new System.Drawing.Size(214, 30);
            this.cmsValueDepParamValueAdministration_addValue.Text = "add new value";
            this.cmsValueDepParamValueAdministration_addValue.Click += new System.EventHandler(this.cmsValueDepParamValueAdministration_addValue_Click);
            // 
            // cmsValueDepParamValueAdministration_remove
            // 
            this.cmsValueDepParamValueAdministration_remove.Name = "cmsValueDepParamValueAdministration_remove";
            this.cmsValueDepParamValueAdministration_remove.Size = new System.Drawing.Size(214, 30);
            this.cmsValueDepParamValueAdministration_remove.Text = "remove";
            this.cmsValueDepParamValueAdministration_remove.Click += new System.EventHandler(this.cmsValueDepParamValueAdministration_remove_Click);
            // 
            // addParameterToolStripMenuItem
            // 
            this.addParameterToolStripMenuItem.Name = "addParameterToolStripMenuItem";
            this.addParameterToolStripMenuItem.Size = new System.Drawing.Size(214, 30);
            this.addParameterToolStripMenuItem.Text = "add parameter";
            this.addParameterToolStripMenuItem.Click += new System.EventHandler(this.cmsValueDepParamValueAdministration_addParameter_Click);
            // 
            // labelDepParamHidden
            // 
            this.labelDepParamHidden.AutoSize = true;
            this.labelDepParamHidden.Location = new System.Drawing.Point(15, 103);
            this.labelDepParamHidden.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDepParamHidden.Name = "labelDepParamHidden";
            this.labelDepParamHidden.Size = new System.Drawing.Size(449, 20);
            this.labelDepParamHidden.TabIndex = 2;
            this.labelDepParamHidden.Text = "Dependent parameter not visible/editable by user in DentalDB)";
            this.ttDependentParamList.SetToolTip(this.labelDepParamHidden, "Dependent parameter not visible/editable by user in DentalDB)");
            // 
            // panelDepParams
            // 
            this.panelDepParams.Controls.Add(this.tvParamValuesView);
            this.panelDepParams.Controls.Add(this.gbDependentParams);
            this.panelDepParams.Location = new System.Drawing.Point(542, 17);
            this.panelDepParams.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelDepParams.Name = "panelDepParams";
            this.panelDepParams.Size = new System.Drawing.Size(418, 702);
            this.panelDepParams.TabIndex = 30;
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(306, 629);
            this.bCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(152, 54);
            this.bCancel.TabIndex = 31;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.richTextBox1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(969, 17);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(368, 698);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Hints for dependent parameters";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelDepParamHidden);
            this.groupBox3.Controls.Add(this.labelDepParamValue);
            this.groupBox3.Controls.Add(this.labelDepParam);
            this.groupBox3.Location = new System.Drawing.Point(15, 546);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox3.Size = new System.Drawing.Size(338, 143);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Legend";
            // 
            // labelDepParamValue
            // 
            this.labelDepParamValue.AutoSize = true;
            this.labelDepParamValue.Location = new System.Drawing.Point(30, 57);
            this.labelDepParamValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDepParamValue.Name = "labelDepParamValue";
            this.labelDepParamValue.Size = new System.Drawing.Size(207, 20);
            this.labelDepParamValue.TabIndex = 1;
            this.labelDepParamValue.Text = "Dependent parameter value";
            // 
            // labelDepParam
            // 
            this.labelDepParam.AutoSize = true;
            this.labelDepParam.Location = new System.Drawing.Point(10, 31);
            this.labelDepParam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDepParam.Name = "labelDepParam";
            this.labelDepParam.Size = new System.Drawing.Size(166, 20);
            this.labelDepParam.TabIndex = 0;
            this.labelDepParam.Text = "Dependent parameter";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(15, 31);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(336, 504);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 31);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 20);
            this.label1.TabIndex = 0;
            // 
            // WorkParameterModifierControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNumEnum);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.panelDepParams);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxParameterType);
            this.Controls.Add(this.panelTextParams);
            this.Controls.Add(this.panelNumericParams);
            this.Controls.Add(this.lShortName);
            this.Controls.Add(this.txtShortName);
            this.Controls.Add(this.bSubmit);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "WorkParameterModifierControl";
            this.Size = new System.Drawing.Size(1350, 735);
            this.panelTextParams.ResumeLayout(false);
            this.panelTextParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvalValues)).EndInit();
            this.panelNumEnum.ResumeLayout(false);
            this.panelNumericParams.ResumeLayout(false);
            this.panelNumericParams.PerformLayout();
            this.groupBoxParameterType.ResumeLayout(false);
            this.groupBoxParameterType.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbDependentParams.ResumeLayout(false);
            this.cmsDependentParams.ResumeLayout(false);
            this.cmsValueDependentParamAdministration.ResumeLayout(false);
            this.cmsValueDepParamValueAdministration.ResumeLayout(false);
            this.panelDepParams.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lShortName;
        private System.Windows.Forms.TextBox txtShortName;
        private System.Windows.Forms.Button bSubmit;
        private System.Windows.Forms.Label lMinValue;
        private System.Windows.Forms.TextBox tbMinValue;
        private System.Windows.Forms.Label lMaxValue;
        private System.Windows.Forms.TextBox tBMaxValue;
        private System.Windows.Forms.Label LUnit;
        private System.Windows.Forms.TextBox tbUnit;
        private System.Windows.Forms.Label lStepSize;
        private System.Windows.Forms.TextBox tbStepSize;
        private System.Windows.Forms.Panel panelTextParams;
        private System.Windows.Forms.RadioButton rbTextType;
        private System.Windows.Forms.GroupBox groupBoxParameterType;
        private System.Windows.Forms.RadioButton rbNumericType;
        private System.Windows.Forms.Panel panelNumericParams;
        private System.Windows.Forms.DataGridView dgvAvalValues;
        private System.Windows.Forms.CheckBox cBHiddenFromUser;
        private System.Windows.Forms.CheckBox cBAdvanced;
        private System.Windows.Forms.Button bDeleteValue;
        private System.Windows.Forms.TextBox tbValueShortName;
        private System.Windows.Forms.Button bSaveValue;
        private System.Windows.Forms.Button bNewValue;
        private System.Windows.Forms.Label lShortNameValue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbIsDefaultValue;
        private System.Windows.Forms.Label lGlobalDefault;
        private System.Windows.Forms.TextBox tBNumericGlobalDefault;
        private System.Windows.Forms.TreeView tvParamValuesView;
        private System.Windows.Forms.ListBox lbDependentParams;
        private System.Windows.Forms.GroupBox gbDependentParams;
        private System.Windows.Forms.ContextMenuStrip cmsDependentParams;
        private System.Windows.Forms.ToolStripMenuItem cmsDependentParams_add;
        private System.Windows.Forms.ToolStripMenuItem cmsDependentParams_remove;
        private System.Windows.Forms.ContextMenuStrip cmsValueDependentParamAdministration;
        private System.Windows.Forms.ToolStripMenuItem cmsValueDependentParamAdministration_remove;
        private System.Windows.Forms.ContextMenuStrip cmsValueDepParamValueAdministration;
        private System.Windows.Forms.ToolStripMenuItem cmsValueDepParamValueAdministration_addValue;
        private System.Windows.Forms.ToolStripMenuItem cmsValueDepParamValueAdministration_remove;
        private System.Windows.Forms.ToolStripMenuItem cmsValueDependentParamAdministration_addValue;
        private System.Windows.Forms.ToolTip ttDependentParamList;
        private System.Windows.Forms.ToolStripMenuItem addParameterToolStripMenuItem;
        private System.Windows.Forms.Panel panelDepParams;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.ToolStripMenuItem cmsValueDependentParamAdministration_showhide;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelDepParamHidden;
        private System.Windows.Forms.Label labelDepParamValue;
        private System.Windows.Forms.Label labelDepParam;
        private System.Windows.Forms.RadioButton rbNumericEnum;
        private System.Windows.Forms.Panel panelNumEnum;
        private NumericEnumParameterValueEditorCtrl numericEnumParameterValueEditorCtrl1;
        private System.Windows.Forms.CheckBox cbUseLastValueAsNew;
        private System.Windows.Forms.CheckBox cbExcludeInMultidie;
    }
}
