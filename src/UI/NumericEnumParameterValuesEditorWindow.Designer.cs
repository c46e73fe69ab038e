namespace WorkParamConfigTool.UI
{
    partial class NumericEnumParameterValuesEditorWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumericEnumParameterValuesEditorWindow));
            this.cbUseUnderlyingDefaultValues = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericEnumParameterValueEditorCtrl1 = new WorkParamConfigTool.UI.NumericEnumParameterValueEditorCtrl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lParamName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // cbUseUnderlyingDefaultValues
            // 
            this.cbUseUnderlyingDefaultValues.AutoSize = true;
            this.cbUseUnderlyingDefaultValues.Location = new System.Drawing.Point(13, 36);
            this.cbUseUnderlyingDefaultValues.Name = "cbUseUnderlyingDefaultValues";
            this.cbUseUnderlyingDefaultValues.Size = new System.Drawing.Size(182, 24);
            this.cbUseUnderlyingDefaultValues.TabIndex = 0;
            this.cbUseUnderlyingDefaultValues.Text = "Override base values";
            this.cbUseUnderlyingDefaultValues.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericEnumParameterValueEditorCtrl1);
            this.groupBox1.Location = new System.Drawing.Point(13, 67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(472, 427);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Values";
            // 
            // numericEnumParameterValueEditorCtrl1
            // 
            this.numericEnumParameterValueEditorCtrl1.AllowDefaultValueSelectionOnly = false;
            this.numericEnumParameterValueEditorCtrl1.DefaultValue = null;
            this.numericEnumParameterValueEditorCtrl1.Location = new System.Drawing.Point(7, 26);
            this.numericEnumParameterValueEditorCtrl1.Name = "numericEnumParameterValueEditorCtrl1";
            this.numericEnumParameterValueEditorCtrl1.Size = new System.Drawing.Size(455, 390);
            this.numericEnumParameterValueEditorCtrl1.TabIndex = 0;
            this.numericEnumParameterValueEditorCtrl1.Values = ((System.Collections.Generic.IList<DentalDB.Base.WorkParameters.Model.Treatment.Parameters.DoubleEnumValue>)(resources.GetObject("numericEnumParameterValueEditorCtrl1.Values")));
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // bOk
            // 
            this.bOk.Location = new System.Drawing.Point(17, 500);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(235, 46);
            this.bOk.TabIndex = 4;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(258, 500);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(227, 46);
            this.bCancel.TabIndex = 5;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "Parameter:";
            // 
            // lParamName
            // 
            this.lParamName.AutoSize = true;
            this.lParamName.Location = new System.Drawing.Point(103, 10);
            this.lParamName.Name = "lParamName";
            this.lParamName.Size = new System.Drawing.Size(21, 20);
            this.lParamName.TabIndex = 7;
            this.lParamName.Text = "...";
            // 
            // NumericEnumParameterValuesEditorWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(496, 558);
            this.Controls.Add(this.lParamName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbUseUnderlyingDefaultValues);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "NumericEnumParameterValuesEditorWindow";
            this.Text = "NumericEnumParameterValuesEditor";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbUseUnderlyingDefaultValues;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bOk;
        private NumericEnumParameterValueEditorCtrl numericEnumParameterValueEditorCtrl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lParamName;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
