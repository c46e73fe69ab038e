namespace WorkParamConfigTool.UI.CustomInfoFieldAdministration
{
    partial class CustomInfoFieldsForm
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
            this.dgvCustomInfoFields = new System.Windows.Forms.DataGridView();
            this.bDelete = new System.Windows.Forms.Button();
            this.bNewEntry = new System.Windows.Forms.Button();
            this.tbShortName = new System.Windows.Forms.TextBox();
            this.lShortName = new System.Windows.Forms.Label();
            this.bSave = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.cbIsRequired = new System.Windows.Forms.CheckBox();
            this.cbKeepHistory = new System.Windows.Forms.CheckBox();
            this.nudHistorySize = new System.Windows.Forms.NumericUpDown();
            this.lHistorySize = new System.Windows.Forms.Label();
            this.cbUseLastEnteredAsDefault = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomInfoFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHistorySize)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCustomInfoFields
            // 
            this.dgvCustomInfoFields.AllowUserToAddRows = false;
            this.dgvCustomInfoFields.AllowUserToDeleteRows = false;
            this.dgvCustomInfoFields.AllowUserToResizeRows = false;
            this.dgvCustomInfoFields.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCustomInfoFields.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvCustomInfoFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomInfoFields.Location = new System.Drawing.Point(18, 18);
            this.dgvCustomInfoFields.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgvCustomInfoFields.MultiSelect = false;
            this.dgvCustomInfoFields.Name = "dgvCustomInfoFields";
            this.dgvCustomInfoFields.ReadOnly = true;
            this.dgvCustomInfoFields.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvCustomInfoFields.RowHeadersVisible = false;
            this.dgvCustomInfoFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomInfoFields.Size = new System.Drawing.Size(424, 231);
            this.dgvCustomInfoFields.TabIndex = 0;
            this.dgvCustomInfoFields.SelectionChanged += new System.EventHandler(this.dgvCustomInfoFields_SelectionChanged);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(18, 405);
            this.bDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(112, 35);
            this.bDelete.TabIndex = 1;
            this.bDelete.Text = "Delete";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bNewEntry
            // 
            this.bNewEntry.Location = new System.Drawing.Point(140, 405);
            this.bNewEntry.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bNewEntry.Name = "bNewEntry";
            this.bNewEntry.Size = new System.Drawing.Size(182, 35);
            this.bNewEntry.TabIndex = 2;
            this.bNewEntry.Text = "New entry";
            this.bNewEntry.UseVisualStyleBackColor = true;
            this.bNewEntry.Click += new System.EventHandler(this.bNewEntry_Click);
            // 
            // tbShortName
            // 
            this.tbShortName.Location = new System.Drawing.Point(118, 258);
            this.tbShortName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbShortName.Name = "tbShortName";
            this.tbShortName.Size = new System.Drawing.Size(322, 26);
            this.tbShortName.TabIndex = 3;
            // 
            // lShortName
            // 
            this.lShortName.AutoSize = true;
            this.lShortName.Location = new System.Drawing.Point(14, 261);
            this.lShortName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lShortName.Name = "lShortName";
            this.lShortName.Size = new System.Drawing.Size(92, 20);
            this.lShortName.TabIndex = 4;
            this.lShortName.Text = "Short name";
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(330, 405);
            this.bSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(112, 35);
            this.bSave.TabIndex = 5;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(18, 449);
            this.bClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(424, 60);
            this.bClose.TabIndex = 6;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // cbIsRequired
            // 
            this.cbIsRequired.AutoSize = true;
            this.cbIsRequired.Location = new System.Drawing.Point(13, 302);
            this.cbIsRequired.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbIsRequired.Name = "cbIsRequired";
            this.cbIsRequired.Size = new System.Drawing.Size(119, 24);
            this.cbIsRequired.TabIndex = 7;
            this.cbIsRequired.Text = "Is required?";
            this.cbIsRequired.UseVisualStyleBackColor = true;
            this.cbIsRequired.CheckedChanged += new System.EventHandler(this.cbIsRequired_CheckedChanged);
            // 
            // cbKeepHistory
            // 
            this.cbKeepHistory.AutoSize = true;
            this.cbKeepHistory.Location = new System.Drawing.Point(12, 334);
            this.cbKeepHistory.Name = "cbKeepHistory";
            this.cbKeepHistory.Size = new System.Drawing.Size(122, 24);
            this.cbKeepHistory.TabIndex = 8;
            this.cbKeepHistory.Text = "Keep history";
            this.cbKeepHistory.UseVisualStyleBackColor = true;
            this.cbKeepHistory.CheckedChanged += new System.EventHandler(this.cbKeepHistory_CheckedChanged);
            // 
            // nudHistorySize
            // 
            this.nudHistorySize.Location = new System.Drawing.Point(249, 332);
            this.nudHistorySize.Name = "nudHistorySize";
            this.nudHistorySize.Size = new System.Drawing.Size(120, 26);
            this.nudHistorySize.TabIndex = 9;
            this.nudHistorySize.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // lHistorySize
            // 
            this.lHistorySize.AutoSize = true;
            this.lHistorySize.Location = new System.Drawing.Point(153, 335);
            this.lHistorySize.Name = "lHistorySize";
            this.lHistorySize.Size = new System.Drawing.Size(90, 20);
            this.lHistorySize.TabIndex = 10;
            this.lHistorySize.Text = "History size";
            // 
            // cbUseLastEnteredAsDefault
            // 
            this.cbUseLastEnteredAsDefault.AutoSize = true;
            this.cbUseLastEnteredAsDefault.Location = new System.Drawing.Point(157, 364);
            this.cbUseLastEnteredAsDefault.Name = "cbUseLastEnteredAsDefault";
            this.cbUseLastEnteredAsDefault.Size = new System.Drawing.Size(267, 24);
            this.cbUseLastEnteredAsDefault.TabIndex = 11;
            this.cbUseLastEnteredAsDefault.Text = "Use last entered value as default";
            this.cbUseLastEnteredAsDefault.UseVisualStyleBackColor = true;
            // 
            // CustomInfoFieldsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 523);
            this.Controls.Add(this.cbUseLastEnteredAsDefault);
            this.Controls.Add(this.lHistorySize);
            this.Controls.Add(this.nudHistorySize);
            this.Controls.Add(this.cbKeepHistory);
            this.Controls.Add(this.cbIsRequired);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.lShortName);
            this.Controls.Add(this.tbShortName);
            this.Controls.Add(this.bNewEntry);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.dgvCustomInfoFields);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CustomInfoFieldsForm";
            this.Text = "CustomFieldInfos";
            this.Load += new System.EventHandler(this.CustomInfoFieldsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomInfoFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHistorySize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvCustomInfoFields;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.Button bNewEntry;
        private System.Windows.Forms.TextBox tbShortName;
        private System.Windows.Forms.Label lShortName;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.CheckBox cbIsRequired;
        private System.Windows.Forms.CheckBox cbKeepHistory;
        private System.Windows.Forms.NumericUpDown nudHistorySize;
        private System.Windows.Forms.Label lHistorySize;
        private System.Windows.Forms.CheckBox cbUseLastEnteredAsDefault;
    }
}
