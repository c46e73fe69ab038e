namespace WorkParamConfigTool.UI.TreatmentParameterAdministration
{
    partial class TreatmentParamsForm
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

        private void InitializeComponent()
        {
            this.dgvTreatmentParameters = new System.Windows.Forms.DataGridView();
            this.bDeleteParam = new System.Windows.Forms.Button();
            this.bNewParam = new System.Windows.Forms.Button();
            this.bSaveParam = new System.Windows.Forms.Button();
            this.lParamShortName = new System.Windows.Forms.Label();
            this.tBParamShortName = new System.Windows.Forms.TextBox();
            this.gBParameter = new System.Windows.Forms.GroupBox();
            this.gpEnabledOnBoth = new System.Windows.Forms.GroupBox();
            this.cbDefaultValueBothJaws = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDefaultForSingleJaw = new System.Windows.Forms.ComboBox();
            this.lDefaultOnBoth = new System.Windows.Forms.Label();
            this.bCloseForm = new System.Windows.Forms.Button();
            this.gBParamProperties = new System.Windows.Forms.GroupBox();
            this.dgvParamValues = new System.Windows.Forms.DataGridView();
            this.tBParamValueShortName = new System.Windows.Forms.TextBox();
            this.bSaveParamValue = new System.Windows.Forms.Button();
            this.bDeleteParamValue = new System.Windows.Forms.Button();
            this.bNewParamValue = new System.Windows.Forms.Button();
            this.lParamValueShortName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTreatmentParameters)).BeginInit();
            this.gBParameter.SuspendLayout();
            this.gpEnabledOnBoth.SuspendLayout();
            this.gBParamProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParamValues)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTreatmentParameters
            // 
            this.dgvTreatmentParameters.AllowUserToAddRows = false;
            this.dgvTreatmentParameters.AllowUserToDeleteRows = false;
            this.dgvTreatmentParameters.AllowUserToResizeRows = false;
            this.dgvTreatmentParameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTreatmentParameters.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvTreatmentParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTreatmentParameters.Location = new System.Drawing.Point(9, 29);
            this.dgvTreatmentParameters.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgvTreatmentParameters.MultiSelect = false;
            this.dgvTreatmentParameters.Name = "dgvTreatmentParameters";
            this.dgvTreatmentParameters.ReadOnly = true;
            this.dgvTreatmentParameters.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvTreatmentParameters.RowHeadersVisible = false;
            this.dgvTreatmentParameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTreatmentParameters.Size = new System.Drawing.Size(390, 337);
            this.dgvTreatmentParameters.TabIndex = 0;
            this.dgvTreatmentParameters.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvTreatmentParameters_RowStateChanged);
            // 
            // bDeleteParam
            // 
            this.bDeleteParam.Location = new System.Drawing.Point(4, 558);
            this.bDeleteParam.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bDeleteParam.Name = "bDeleteParam";
            this.bDeleteParam.Size = new System.Drawing.Size(118, 42);
            this.bDeleteParam.TabIndex = 1;
            this.bDeleteParam.Text = "Delete";
            this.bDeleteParam.UseVisualStyleBackColor = true;
            this.bDeleteParam.Click += new System.EventHandler(this.bDeleteParam_Click);
            // 
            // bNewParam
            // 
            this.bNewParam.Location = new System.Drawing.Point(131, 558);
            this.bNewParam.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bNewParam.Name = "bNewParam";
            this.bNewParam.Size = new System.Drawing.Size(142, 42);
            this.bNewParam.TabIndex = 2;
            this.bNewParam.Text = "New entry";
            this.bNewParam.UseVisualStyleBackColor = true;
            this.bNewParam.Click += new System.EventHandler(this.bNewParam_Click);
            // 
            // bSaveParam
            // 
            this.bSaveParam.Location = new System.Drawing.Point(282, 558);
            this.bSaveParam.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bSaveParam.Name = "bSaveParam";
            this.bSaveParam.Size = new System.Drawing.Size(118, 42);
            this.bSaveParam.TabIndex = 3;
            this.bSaveParam.Text = "Save";
            this.bSaveParam.UseVisualStyleBackColor = true;
            this.bSaveParam.Click += new System.EventHandler(this.bSaveParam_Click);
            // 
            // lParamShortName
            // 
            this.lParamShortName.AutoSize = true;
            this.lParamShortName.Location = new System.Drawing.Point(9, 380);
            this.lParamShortName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lParamShortName.Name = "lParamShortName";
            this.lParamShortName.Size = new System.Drawing.Size(92, 20);
            this.lParamShortName.TabIndex = 4;
            this.lParamShortName.Text = "Short name";
            // 
            // tBParamShortName
            // 
            this.tBParamShortName.Location = new System.Drawing.Point(110, 375);
            this.tBParamShortName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tBParamShortName.Name = "tBParamShortName";
            this.tBParamShortName.Size = new System.Drawing.Size(288, 26);
            this.tBParamShortName.TabIndex = 5;
            // 
            // gBParameter
            // 
            this.gBParameter.Controls.Add(this.gpEnabledOnBoth);
            this.gBParameter.Controls.Add(this.bCloseForm);
            this.gBParameter.Controls.Add(this.dgvTreatmentParameters);
            this.gBParameter.Controls.Add(this.tBParamShortName);
            this.gBParameter.Controls.Add(this.bDeleteParam);
            this.gBParameter.Controls.Add(this.lParamShortName);
            this.gBParameter.Controls.Add(this.bNewParam);
            this.gBParameter.Controls.Add(this.bSaveParam);
            this.gBParameter.Location = new System.Drawing.Point(13, 5);
            this.gBParameter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBParameter.Name = "gBParameter";
            this.gBParameter.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBParameter.Size = new System.Drawing.Size(408, 699);
            this.gBParameter.TabIndex = 6;
            this.gBParameter.TabStop = false;
            this.gBParameter.Text = "Parameters";
            // 
            // gpEnabledOnBoth
            // 
            this.gpEnabledOnBoth.Controls.Add(this.cbDefaultValueBothJaws);
            this.gpEnabledOnBoth.Controls.Add(this.label1);
            this.gpEnabledOnBoth.Controls.Add(this.cbDefaultForSingleJaw);
            this.gpEnabledOnBoth.Controls.Add(this.lDefaultOnBoth);
            this.gpEnabledOnBoth.Location = new System.Drawing.Point(14, 417);
            this.gpEnabledOnBoth.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gpEnabledOnBoth.Name = "gpEnabledOnBoth";
            this.gpEnabledOnBoth.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gpEnabledOnBoth.Size = new System.Drawing.Size(386, 130);
            this.gpEnabledOnBoth.TabIndex = 12;
            this.gpEnabledOnBoth.TabStop = false;
            this.gpEnabledOnBoth.Text = "Default values";
            // 
            // cbDefaultValueBothJaws
            // 
            this.cbDefaultValueBothJaws.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultValueBothJaws.Location = new System.Drawing.Point(125, 83);
            this.cbDefaultValueBothJaws.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbDefaultValueBothJaws.Name = "cbDefaultValueBothJaws";
            this.cbDefaultValueBothJaws.Size = new System.Drawing.Size(247, 28);
            this.cbDefaultValueBothJaws.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 86);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "Both jaws";
            // 
            // cbDefaultForSingleJaw
            // 
            this.cbDefaultForSingleJaw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultForSingleJaw.Location = new System.Drawing.Point(125, 32);
            this.cbDefaultForSingleJaw.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbDefaultForSingleJaw.Name = "cbDefaultForSingleJaw";
            this.cbDefaultForSingleJaw.Size = new System.Drawing.Size(247, 28);
            this.cbDefaultForSingleJaw.TabIndex = 15;
            // 
            // lDefaultOnBoth
            // 
            this.lDefaultOnBoth.AutoSize = true;
            this.lDefaultOnBoth.Location = new System.Drawing.Point(15, 35);
            this.lDefaultOnBoth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lDefaultOnBoth.Name = "lDefaultOnBoth";
            this.lDefaultOnBoth.Size = new System.Drawing.Size(80, 20);
            this.lDefaultOnBoth.TabIndex = 16;
            this.lDefaultOnBoth.Text = "Single jaw";
            // 
            // bCloseForm
            // 
            this.bCloseForm.Location = new System.Drawing.Point(4, 610);
            this.bCloseForm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bCloseForm.Name = "bCloseForm";
            this.bCloseForm.Size = new System.Drawing.Size(396, 72);
            this.bCloseForm.TabIndex = 8;
            this.bCloseForm.Text = "Close";
            this.bCloseForm.UseVisualStyleBackColor = true;
            this.bCloseForm.Click += new System.EventHandler(this.bCloseForm_Click);
            // 
            // gBParamProperties
            // 
            this.gBParamProperties.Controls.Add(this.dgvParamValues);
            this.gBParamProperties.Controls.Add(this.tBParamValueShortName);
            this.gBParamProperties.Controls.Add(this.bSaveParamValue);
            this.gBParamProperties.Controls.Add(this.bDeleteParamValue);
            this.gBParamProperties.Controls.Add(this.bNewParamValue);
            this.gBParamProperties.Controls.Add(this.lParamValueShortName);
            this.gBParamProperties.Location = new System.Drawing.Point(431, 5);
            this.gBParamProperties.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBParamProperties.Name = "gBParamProperties";
            this.gBParamProperties.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBParamProperties.Size = new System.Drawing.Size(422, 699);
            this.gBParamProperties.TabIndex = 7;
            this.gBParamProperties.TabStop = false;
            this.gBParamProperties.Text = "Parameter properties";
            // 
            // dgvParamValues
            // 
            this.dgvParamValues.AllowUserToAddRows = false;
            this.dgvParamValues.AllowUserToDeleteRows = false;
            this.dgvParamValues.AllowUserToResizeRows = false;
            this.dgvParamValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParamValues.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvParamValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParamValues.Location = new System.Drawing.Point(16, 29);
            this.dgvParamValues.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgvParamValues.MultiSelect = false;
            this.dgvParamValues.Name = "dgvParamValues";
            this.dgvParamValues.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvParamValues.RowHeadersVisible = false;
            this.dgvParamValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvParamValues.Size = new System.Drawing.Size(390, 571);
            this.dgvParamValues.TabIndex = 6;
            this.dgvParamValues.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvParamValues_RowStateChanged);
            // 
            // tBParamValueShortName
            // 
            this.tBParamValueShortName.Location = new System.Drawing.Point(136, 611);
            this.tBParamValueShortName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tBParamValueShortName.Name = "tBParamValueShortName";
            this.tBParamValueShortName.Size = new System.Drawing.Size(270, 26);
            this.tBParamValueShortName.TabIndex = 11;
            // 
            // bSaveParamValue
            // 
            this.bSaveParamValue.Location = new System.Drawing.Point(294, 647);
            this.bSaveParamValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bSaveParamValue.Name = "bSaveParamValue";
            this.bSaveParamValue.Size = new System.Drawing.Size(112, 35);
            this.bSaveParamValue.TabIndex = 9;
            this.bSaveParamValue.Text = "Save";
            this.bSaveParamValue.UseVisualStyleBackColor = true;
            this.bSaveParamValue.Click += new System.EventHandler(this.bSaveParamValue_Click);
            // 
            // bDeleteParamValue
            // 
            this.bDeleteParamValue.Location = new System.Drawing.Point(16, 647);
            this.bDeleteParamValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bDeleteParamValue.Name = "bDeleteParamValue";
            this.bDeleteParamValue.Size = new System.Drawing.Size(112, 35);
            this.bDeleteParamValue.TabIndex = 7;
            this.bDeleteParamValue.Text = "Delete";
            this.bDeleteParamValue.UseVisualStyleBackColor = true;
            this.bDeleteParamValue.Click += new System.EventHandler(this.bDeleteParamValue_Click);
            // 
            // bNewParamValue
            // 
            this.bNewParamValue.Location = new System.Drawing.Point(136, 647);
            this.bNewParamValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bNewParamValue.Name = "bNewParamValue";
            this.bNewParamValue.Size = new System.Drawing.Size(150, 35);
            this.bNewParamValue.TabIndex = 8;
            this.bNewParamValue.Text = "New entry";
            this.bNewParamValue.UseVisualStyleBackColor = true;
            this.bNewParamValue.Click += new System.EventHandler(this.bNewParamValue_Click);
            // 
            // lParamValueShortName
            // 
            this.lParamValueShortName.AutoSize = true;
            this.lParamValueShortName.Location = new System.Drawing.Point(12, 614);
            this.lParamValueShortName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lParamValueShortName.Name = "lParamValueShortName";
            this.lParamValueShortName.Size = new System.Drawing.Size(92, 20);
            this.lParamValueShortName.TabIndex = 10;
            this.lParamValueShortName.Text = "Short name";
            // 
            // TreatmentParamsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 713);
            this.Controls.Add(this.gBParamProperties);
            this.Controls.Add(this.gBParameter);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "TreatmentParamsForm";
            this.Text = "Treatment parameter administration";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTreatmentParameters)).EndInit();
            this.gBParameter.ResumeLayout(false);
            this.gBParameter.PerformLayout();
            this.gpEnabledOnBoth.ResumeLayout(false);
            this.gpEnabledOnBoth.PerformLayout();
            this.gBParamProperties.ResumeLayout(false);
            this.gBParamProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParamValues)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvTreatmentParameters;
        private System.Windows.Forms.Button bDeleteParam;
        private System.Windows.Forms.Button bNewParam;
        private System.Windows.Forms.Button bSaveParam;
        private System.Windows.Forms.Label lParamShortName;
        private System.Windows.Forms.TextBox tBParamShortName;
        private System.Windows.Forms.GroupBox gBParameter;
        private System.Windows.Forms.GroupBox gBParamProperties;
        private System.Windows.Forms.DataGridView dgvParamValues;
        private System.Windows.Forms.TextBox tBParamValueShortName;
        private System.Windows.Forms.Button bSaveParamValue;
        private System.Windows.Forms.Button bDeleteParamValue;
        private System.Windows.Forms.Button bNewParamValue;
        private System.Windows.Forms.Label lParamValueShortName;
        private System.Windows.Forms.Button bCloseForm;
        private System.Windows.Forms.GroupBox gpEnabledOnBoth;
        private System.Windows.Forms.ComboBox cbDefaultValueBothJaws;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDefaultForSingleJaw;
        private System.Windows.Forms.Label lDefaultOnBoth;
    }
}
