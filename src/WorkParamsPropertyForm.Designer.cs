namespace WorkParamConfigTool
{
    partial class WorkParamsPropertyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pWorkType = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dgvNumericDefaultValues = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvTextualDefaultValues = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvNumericEnumParams = new System.Windows.Forms.DataGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbSeparateGingivaScanPossible = new System.Windows.Forms.CheckBox();
            this.cbExcludeForMultiDieMode = new System.Windows.Forms.CheckBox();
            this.cbRequiresAdvancedModule = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbConnectorCanConnectThrough = new System.Windows.Forms.CheckBox();
            this.cbConnectorPossible = new System.Windows.Forms.CheckBox();
            this.cbAutoConnector = new System.Windows.Forms.CheckBox();
            this.bRemoveMaterialSpecificValues = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bEditWorkParam = new System.Windows.Forms.Button();
            this.lWorkSN = new System.Windows.Forms.Label();
            this.tBWorkSN = new System.Windows.Forms.TextBox();
            this.bSaveWorkType = new System.Windows.Forms.Button();
            this.CLBWorkParams = new System.Windows.Forms.CheckedListBox();
            this.bAddParam = new System.Windows.Forms.Button();
            this.bRemoveParameter = new System.Windows.Forms.Button();
            this.lparams = new System.Windows.Forms.Label();
            this.colorDialogWorkType = new System.Windows.Forms.ColorDialog();
            this.pWorkType.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumericDefaultValues)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTextualDefaultValues)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumericEnumParams)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pWorkType
            // 
            this.pWorkType.Controls.Add(this.groupBox6);
            this.pWorkType.Controls.Add(this.groupBox4);
            this.pWorkType.Controls.Add(this.groupBox1);
            this.pWorkType.Controls.Add(this.bRemoveMaterialSpecificValues);
            this.pWorkType.Controls.Add(this.bCancel);
            this.pWorkType.Controls.Add(this.bEditWorkParam);
            this.pWorkType.Controls.Add(this.lWorkSN);
            this.pWorkType.Controls.Add(this.tBWorkSN);
            this.pWorkType.Controls.Add(this.bSaveWorkType);
            this.pWorkType.Controls.Add(this.CLBWorkParams);
            this.pWorkType.Controls.Add(this.bAddParam);
            this.pWorkType.Controls.Add(this.bRemoveParameter);
            this.pWorkType.Controls.Add(this.lparams);
            this.pWorkType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pWorkType.Location = new System.Drawing.Point(0, 0);
            this.pWorkType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pWorkType.Name = "pWorkType";
            this.pWorkType.Size = new System.Drawing.Size(1325, 939);
            this.pWorkType.TabIndex = 16;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox5);
            this.groupBox6.Controls.Add(this.groupBox2);
            this.groupBox6.Controls.Add(this.groupBox3);
            this.groupBox6.Location = new System.Drawing.Point(368, 160);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(947, 697);
            this.groupBox6.TabIndex = 43;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Material-independent defaults";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dgvNumericDefaultValues);
            this.groupBox5.Location = new System.Drawing.Point(12, 25);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(537, 659);
            this.groupBox5.TabIndex = 42;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Numeric parameters (ranged)";
            // 
            // dgvNumericDefaultValues
            // 
            this.dgvNumericDefaultValues.AllowUserToAddRows = false;
            this.dgvNumericDefaultValues.AllowUserToDeleteRows = false;
            this.dgvNumericDefaultValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvNumericDefaultValues.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNumericDefaultValues.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNumericDefaultValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNumericDefaultValues.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNumericDefaultValues.Location = new System.Drawing.Point(15, 22);
            this.dgvNumericDefaultValues.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgvNumericDefaultValues.Name = "dgvNumericDefaultValues";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNumericDefaultValues.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNumericDefaultValues.RowHeadersVisible = false;
            this.dgvNumericDefaultValues.Size = new System.Drawing.Size(512, 629);
            this.dgvNumericDefaultValues.TabIndex = 31;
            this.dgvNumericDefaultValues.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvNumericDefaultValues_CellPainting);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvTextualDefaultValues);
            this.groupBox2.Location = new System.Drawing.Point(555, 367);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(378, 317);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Textual parameters";
            // 
            // dgvTextualDefaultValues
            // 
            this.dgvTextualDefaultValues.AllowUserToAddRows = false;
            this.dgvTextualDefaultValues.AllowUserToDeleteRows = false;
            this.dgvTextualDefaultValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTextualDefaultValues.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTextualDefaultValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTextualDefaultValues.Location = new System.Drawing.Point(12, 21);
            this.dgvTextualDefaultValues.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgvTextualDefaultValues.Name = "dgvTextualDefaultValues";
            this.dgvTextualDefaultValues.RowHeadersVisible = false;
            this.dgvTextualDefaultValues.Size = new System.Drawing.Size(352, 288);
            this.dgvTextualDefaultValues.TabIndex = 32;
            this.dgvTextualDefaultValues.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvTextualDefaultValues_CellPainting);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvNumericEnumParams);
            this.groupBox3.Location = new System.Drawing.Point(555, 25);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(378, 336);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Numeric parameters (enum)";
            // 
            // dgvNumericEnumParams
            // 
            this.dgvNumericEnumParams.AllowUserToAddRows = false;
            this.dgvNumericEnumParams.AllowUserToDeleteRows = false;
            this.dgvNumericEnumParams.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvNumericEnumParams.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNumericEnumParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNumericEnumParams.Location = new System.Drawing.Point(12, 25);
            this.dgvNumericEnumParams.Name = "dgvNumericEnumParams";
            this.dgvNumericEnumParams.RowHeadersVisible = false;
            this.dgvNumericEnumParams.RowTemplate.Height = 28;
            this.dgvNumericEnumParams.Size = new System.Drawing.Size(352, 305);
            this.dgvNumericEnumParams.TabIndex = 0;
            this.dgvNumericEnumParams.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvNumericEnumParams_CellPainting);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbSeparateGingivaScanPossible);
            this.groupBox4.Controls.Add(this.cbExcludeForMultiDieMode);
            this.groupBox4.Controls.Add(this.cbRequiresAdvancedModule);
            this.groupBox4.Location = new System.Drawing.Point(668, 11);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(366, 103);
            this.groupBox4.TabIndex = 41;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Advanced options";
            // 
            // cbSeparateGingivaScanPossible
            // 
            this.cbSeparateGingivaScanPossible.AutoSize = true;
            this.cbSeparateGingivaScanPossible.Location = new System.Drawing.Point(7, 26);
            this.cbSeparateGingivaScanPossible.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbSeparateGingivaScanPossible.Name = "cbSeparateGingivaScanPossible";
            this.cbSeparateGingivaScanPossible.Size = new System.Drawing.Size(258, 24);
            this.cbSeparateGingivaScanPossible.TabIndex = 35;
            this.cbSeparateGingivaScanPossible.Text = "Separate gingiva scan possible ";
            this.cbSeparateGingivaScanPossible.UseVisualStyleBackColor = true;
            // 
            // cbExcludeForMultiDieMode
            // 
            this.cbExcludeForMultiDieMode.AutoSize = true;
            this.cbExcludeForMultiDieMode.Location = new System.Drawing.Point(7, 51);
            this.cbExcludeForMultiDieMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbExcludeForMultiDieMode.Name = "cbExcludeForMultiDieMode";
            this.cbExcludeForMultiDieMode.Size = new System.Drawing.Size(209, 24);
            this.cbExcludeForMultiDieMode.TabIndex = 36;
            this.cbExcludeForMultiDieMode.Text = "Exclude in multidie mode";
            this.cbExcludeForMultiDieMode.UseVisualStyleBackColor = true;
            // 
            // cbRequiresAdvancedModule
            // 
            this.cbRequiresAdvancedModule.AutoSize = true;
            this.cbRequiresAdvancedModule.Location = new System.Drawing.Point(7, 75);
            this.cbRequiresAdvancedModule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbRequiresAdvancedModule.Name = "cbRequiresAdvancedModule";
            this.cbRequiresAdvancedModule.Size = new System.Drawing.Size(228, 24);
            this.cbRequiresAdvancedModule.TabIndex = 38;
            this.cbRequiresAdvancedModule.Text = "Requires advanced module";
            this.cbRequiresAdvancedModule.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbConnectorCanConnectThrough);
            this.groupBox1.Controls.Add(this.cbConnectorPossible);
            this.groupBox1.Controls.Add(this.cbAutoConnector);
            this.groupBox1.Location = new System.Drawing.Point(357, 11);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(303, 103);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connector properties";
            // 
            // cbConnectorCanConnectThrough
            // 
            this.cbConnectorCanConnectThrough.AutoSize = true;
            this.cbConnectorCanConnectThrough.Location = new System.Drawing.Point(9, 78);
            this.cbConnectorCanConnectThrough.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbConnectorCanConnectThrough.Name = "cbConnectorCanConnectThrough";
            this.cbConnectorCanConnectThrough.Size = new System.Drawing.Size(264, 24);
            this.cbConnectorCanConnectThrough.TabIndex = 35;
            this.cbConnectorCanConnectThrough.Text = "Connector can connect throught";
            this.cbConnectorCanConnectThrough.UseVisualStyleBackColor = true;
            // 
            // cbConnectorPossible
            // 
            this.cbConnectorPossible.AutoSize = true;
            this.cbConnectorPossible.Location = new System.Drawing.Point(9, 29);
            this.cbConnectorPossible.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbConnectorPossible.Name = "cbConnectorPossible";
            this.cbConnectorPossible.Size = new System.Drawing.Size(171, 24);
            this.cbConnectorPossible.TabIndex = 33;
            this.cbConnectorPossible.Text = "Connector possible";
            this.cbConnectorPossible.UseVisualStyleBackColor = true;
            // 
            // cbAutoConnector
            // 
            this.cbAutoConnector.AutoSize = true;
            this.cbAutoConnector.Location = new System.Drawing.Point(9, 54);
            this.cbAutoConnector.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbAutoConnector.Name = "cbAutoConnector";
            this.cbAutoConnector.Size = new System.Drawing.Size(148, 24);
            this.cbAutoConnector.TabIndex = 34;
            this.cbAutoConnector.Text = "Auto connector ";
            this.cbAutoConnector.UseVisualStyleBackColor = true;
            // 
            // bRemoveMaterialSpecificValues
            // 
            this.bRemoveMaterialSpecificValues.AutoEllipsis = true;
            this.bRemoveMaterialSpecificValues.Location = new System.Drawing.Point(13, 47);
            this.bRemoveMaterialSpecificValues.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bRemoveMaterialSpecificValues.Name = "bRemoveMaterialSpecificValues";
            this.bRemoveMaterialSpecificValues.Size = new System.Drawing.Size(336, 48);
            this.bRemoveMaterialSpecificValues.TabIndex = 27;
            this.bRemoveMaterialSpecificValues.Text = "Clear material-dependent defaults";
            this.bRemoveMaterialSpecificValues.UseVisualStyleBackColor = true;
            this.bRemoveMaterialSpecificValues.Click += new System.EventHandler(this.bRemoveMaterialSpecificValues_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(727, 863);
            this.bCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(166, 55);
            this.bCancel.TabIndex = 26;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bEditWorkParam
            // 
            this.bEditWorkParam.Location = new System.Drawing.Point(128, 868);
            this.bEditWorkParam.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bEditWorkParam.Name = "bEditWorkParam";
            this.bEditWorkParam.Size = new System.Drawing.Size(111, 52);
            this.bEditWorkParam.TabIndex = 24;
            this.bEditWorkParam.Text = "Edit";
            this.bEditWorkParam.UseVisualStyleBackColor = true;
            this.bEditWorkParam.Click += new System.EventHandler(this.bEditWorkParam_Click);
            // 
            // lWorkSN
            // 
            this.lWorkSN.AutoEllipsis = true;
            this.lWorkSN.Location = new System.Drawing.Point(13, 14);
            this.lWorkSN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lWorkSN.Name = "lWorkSN";
            this.lWorkSN.Size = new System.Drawing.Size(111, 20);
            this.lWorkSN.TabIndex = 18;
            this.lWorkSN.Text = "Short name";
            // 
            // tBWorkSN
            // 
            this.tBWorkSN.Location = new System.Drawing.Point(138, 11);
            this.tBWorkSN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tBWorkSN.MaxLength = 20;
            this.tBWorkSN.Name = "tBWorkSN";
            this.tBWorkSN.Size = new System.Drawing.Size(211, 26);
            this.tBWorkSN.TabIndex = 0;
            // 
            // bSaveWorkType
            // 
            this.bSaveWorkType.Location = new System.Drawing.Point(368, 865);
            this.bSaveWorkType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bSaveWorkType.Name = "bSaveWorkType";
            this.bSaveWorkType.Size = new System.Drawing.Size(336, 55);
            this.bSaveWorkType.TabIndex = 8;
            this.bSaveWorkType.Text = "OK";
            this.bSaveWorkType.UseVisualStyleBackColor = true;
            this.bSaveWorkType.Click += new System.EventHandler(this.bSaveWorkType_Click);
            // 
            // CLBWorkParams
            // 
            this.CLBWorkParams.FormattingEnabled = true;
            this.CLBWorkParams.HorizontalScrollbar = true;
            this.CLBWorkParams.Location = new System.Drawing.Point(10, 180);
            this.CLBWorkParams.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CLBWorkParams.Name = "CLBWorkParams";
            this.CLBWorkParams.Size = new System.Drawing.Size(343, 676);
            this.CLBWorkParams.Sorted = true;
            this.CLBWorkParams.TabIndex = 4;
            // 
            // bAddParam
            // 
            this.bAddParam.Location = new System.Drawing.Point(10, 868);
            this.bAddParam.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bAddParam.Name = "bAddParam";
            this.bAddParam.Size = new System.Drawing.Size(110, 52);
            this.bAddParam.TabIndex = 5;
            this.bAddParam.Text = "Add";
            this.bAddParam.UseVisualStyleBackColor = true;
            this.bAddParam.Click += new System.EventHandler(this.bAddParam_Click);
            // 
            // bRemoveParameter
            // 
            this.bRemoveParameter.Location = new System.Drawing.Point(247, 868);
            this.bRemoveParameter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bRemoveParameter.Name = "bRemoveParameter";
            this.bRemoveParameter.Size = new System.Drawing.Size(106, 52);
            this.bRemoveParameter.TabIndex = 6;
            this.bRemoveParameter.Text = "Delete";
            this.bRemoveParameter.UseVisualStyleBackColor = true;
            this.bRemoveParameter.Visible = false;
            this.bRemoveParameter.Click += new System.EventHandler(this.bRemoveParameter_Click);
            // 
            // lparams
            // 
            this.lparams.AutoSize = true;
            this.lparams.Location = new System.Drawing.Point(13, 160);
            this.lparams.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lparams.Name = "lparams";
            this.lparams.Size = new System.Drawing.Size(157, 20);
            this.lparams.TabIndex = 11;
            this.lparams.Text = "Available parameters";
            // 
            // colorDialogWorkType
            // 
            this.colorDialogWorkType.AnyColor = true;
            // 
            // WorkParamsPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1325, 939);
            this.Controls.Add(this.pWorkType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "WorkParamsPropertyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Work Parameter Properties";
            this.Load += new System.EventHandler(this.WorkParamsPropertyForm_Load);
            this.pWorkType.ResumeLayout(false);
            this.pWorkType.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumericDefaultValues)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTextualDefaultValues)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumericEnumParams)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pWorkType;
        private System.Windows.Forms.Label lWorkSN;
        private System.Windows.Forms.TextBox tBWorkSN;
        private System.Windows.Forms.Button bSaveWorkType;
        private System.Windows.Forms.CheckedListBox CLBWorkParams;
        private System.Windows.Forms.Button bAddParam;
        private System.Windows.Forms.Button bRemoveParameter;
        private System.Windows.Forms.Label lparams;
        private System.Windows.Forms.Button bEditWorkParam;
        private System.Windows.Forms.ColorDialog colorDialogWorkType;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bRemoveMaterialSpecificValues;
        private System.Windows.Forms.DataGridView dgvNumericDefaultValues;
        private System.Windows.Forms.DataGridView dgvTextualDefaultValues;
        private System.Windows.Forms.CheckBox cbSeparateGingivaScanPossible;
        private System.Windows.Forms.CheckBox cbAutoConnector;
        private System.Windows.Forms.CheckBox cbConnectorPossible;
        private System.Windows.Forms.CheckBox cbExcludeForMultiDieMode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbConnectorCanConnectThrough;
        private System.Windows.Forms.CheckBox cbRequiresAdvancedModule;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvNumericEnumParams;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox6;
    }
}
