namespace WorkParamConfigTool.UI
{
    partial class NumericEnumParameterValueEditorCtrl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bSaveEnumEntry = new System.Windows.Forms.Button();
            this.bNewEnumEntry = new System.Windows.Forms.Button();
            this.bDeleteEnumEntry = new System.Windows.Forms.Button();
            this.cbMakeEnumValueDefault = new System.Windows.Forms.CheckBox();
            this.tbNumParamKeyword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNumParamValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvNumParamEnumValues = new System.Windows.Forms.DataGridView();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumParamEnumValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // bSaveEnumEntry
            // 
            this.bSaveEnumEntry.Enabled = false;
            this.bSaveEnumEntry.Location = new System.Drawing.Point(298, 353);
            this.bSaveEnumEntry.Name = "bSaveEnumEntry";
            this.bSaveEnumEntry.Size = new System.Drawing.Size(154, 33);
            this.bSaveEnumEntry.TabIndex = 17;
            this.bSaveEnumEntry.Text = "Save";
            this.bSaveEnumEntry.UseVisualStyleBackColor = true;
            this.bSaveEnumEntry.Click += new System.EventHandler(this.bSaveEnumEntry_Click);
            // 
            // bNewEnumEntry
            // 
            this.bNewEnumEntry.Location = new System.Drawing.Point(160, 353);
            this.bNewEnumEntry.Name = "bNewEnumEntry";
            this.bNewEnumEntry.Size = new System.Drawing.Size(132, 33);
            this.bNewEnumEntry.TabIndex = 16;
            this.bNewEnumEntry.Text = "New entry";
            this.bNewEnumEntry.UseVisualStyleBackColor = true;
            this.bNewEnumEntry.Click += new System.EventHandler(this.bNewEnumEntry_Click);
            // 
            // bDeleteEnumEntry
            // 
            this.bDeleteEnumEntry.Enabled = false;
            this.bDeleteEnumEntry.Location = new System.Drawing.Point(0, 353);
            this.bDeleteEnumEntry.Name = "bDeleteEnumEntry";
            this.bDeleteEnumEntry.Size = new System.Drawing.Size(150, 33);
            this.bDeleteEnumEntry.TabIndex = 15;
            this.bDeleteEnumEntry.Text = "Delete";
            this.bDeleteEnumEntry.UseVisualStyleBackColor = true;
            // 
            // cbMakeEnumValueDefault
            // 
            this.cbMakeEnumValueDefault.AutoSize = true;
            this.cbMakeEnumValueDefault.Location = new System.Drawing.Point(9, 322);
            this.cbMakeEnumValueDefault.Name = "cbMakeEnumValueDefault";
            this.cbMakeEnumValueDefault.Size = new System.Drawing.Size(128, 24);
            this.cbMakeEnumValueDefault.TabIndex = 14;
            this.cbMakeEnumValueDefault.Text = "Default value";
            this.cbMakeEnumValueDefault.UseVisualStyleBackColor = true;
            // 
            // tbNumParamKeyword
            // 
            this.tbNumParamKeyword.Enabled = false;
            this.tbNumParamKeyword.Location = new System.Drawing.Point(311, 282);
            this.tbNumParamKeyword.Name = "tbNumParamKeyword";
            this.tbNumParamKeyword.Size = new System.Drawing.Size(130, 26);
            this.tbNumParamKeyword.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(223, 285);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "Keyword";
            // 
            // tbNumParamValue
            // 
            this.tbNumParamValue.Enabled = false;
            this.tbNumParamValue.Location = new System.Drawing.Point(60, 282);
            this.tbNumParamValue.Name = "tbNumParamValue";
            this.tbNumParamValue.Size = new System.Drawing.Size(135, 26);
            this.tbNumParamValue.TabIndex = 11;
            this.tbNumParamValue.Validating += new System.ComponentModel.CancelEventHandler(this.tbNumParamValue_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 285);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "Value";
            // 
            // dgvNumParamEnumValues
            // 
            this.dgvNumParamEnumValues.AllowUserToAddRows = false;
            this.dgvNumParamEnumValues.AllowUserToDeleteRows = false;
            this.dgvNumParamEnumValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvNumParamEnumValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNumParamEnumValues.Location = new System.Drawing.Point(3, 3);
            this.dgvNumParamEnumValues.Name = "dgvNumParamEnumValues";
            this.dgvNumParamEnumValues.ReadOnly = true;
            this.dgvNumParamEnumValues.RowHeadersVisible = false;
            this.dgvNumParamEnumValues.RowTemplate.Height = 28;
            this.dgvNumParamEnumValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNumParamEnumValues.Size = new System.Drawing.Size(449, 271);
            this.dgvNumParamEnumValues.TabIndex = 9;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // NumericEnumParameterValueEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bSaveEnumEntry);
            this.Controls.Add(this.bNewEnumEntry);
            this.Controls.Add(this.bDeleteEnumEntry);
            this.Controls.Add(this.cbMakeEnumValueDefault);
            this.Controls.Add(this.tbNumParamKeyword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbNumParamValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvNumParamEnumValues);
            this.Name = "NumericEnumParameterValueEditorCtrl";
            this.Size = new System.Drawing.Size(455, 390);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumParamEnumValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bSaveEnumEntry;
        private System.Windows.Forms.Button bNewEnumEntry;
        private System.Windows.Forms.Button bDeleteEnumEntry;
        private System.Windows.Forms.CheckBox cbMakeEnumValueDefault;
        private System.Windows.Forms.TextBox tbNumParamKeyword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNumParamValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvNumParamEnumValues;
        private System.Windows.Forms.ErrorProvider errorProvider1;

    }
}
