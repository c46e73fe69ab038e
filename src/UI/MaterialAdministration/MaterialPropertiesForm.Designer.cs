namespace WorkParamConfigTool.UI.MaterialAdministration
{
    partial class MaterialPropertiesForm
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
            this.dgvMaterialProperties = new System.Windows.Forms.DataGridView();
            this.bDelete = new System.Windows.Forms.Button();
            this.bNewEntry = new System.Windows.Forms.Button();
            this.tbMatPropertyShortName = new System.Windows.Forms.TextBox();
            this.lShortName = new System.Windows.Forms.Label();
            this.bSave = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMaterialProperties
            // 
            this.dgvMaterialProperties.AllowUserToAddRows = false;
            this.dgvMaterialProperties.AllowUserToDeleteRows = false;
            this.dgvMaterialProperties.AllowUserToResizeRows = false;
            this.dgvMaterialProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMaterialProperties.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvMaterialProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialProperties.Location = new System.Drawing.Point(12, 12);
            this.dgvMaterialProperties.MultiSelect = false;
            this.dgvMaterialProperties.Name = "dgvMaterialProperties";
            this.dgvMaterialProperties.ReadOnly = true;
            this.dgvMaterialProperties.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMaterialProperties.RowHeadersVisible = false;
            this.dgvMaterialProperties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialProperties.Size = new System.Drawing.Size(283, 150);
            this.dgvMaterialProperties.TabIndex = 0;
            this.dgvMaterialProperties.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvMaterialProperties_RowStateChanged);
            this.dgvMaterialProperties.SelectionChanged += new System.EventHandler(this.dgvMaterialProperties_SelectionChanged);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(12, 197);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(75, 23);
            this.bDelete.TabIndex = 1;
            this.bDelete.Text = "Delete";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bNewEntry
            // 
            this.bNewEntry.Location = new System.Drawing.Point(93, 197);
            this.bNewEntry.Name = "bNewEntry";
            this.bNewEntry.Size = new System.Drawing.Size(121, 23);
            this.bNewEntry.TabIndex = 2;
            this.bNewEntry.Text = "New entry";
            this.bNewEntry.UseVisualStyleBackColor = true;
            this.bNewEntry.Click += new System.EventHandler(this.bNewEntry_Click);
            // 
            // tbMatPropertyShortName
            // 
            this.tbMatPropertyShortName.Location = new System.Drawing.Point(79, 168);
            this.tbMatPropertyShortName.Name = "tbMatPropertyShortName";
            this.tbMatPropertyShortName.Size = new System.Drawing.Size(216, 20);
            this.tbMatPropertyShortName.TabIndex = 3;
            // 
            // lShortName
            // 
            this.lShortName.AutoSize = true;
            this.lShortName.Location = new System.Drawing.Point(12, 171);
            this.lShortName.Name = "lShortName";
            this.lShortName.Size = new System.Drawing.Size(61, 13);
            this.lShortName.TabIndex = 4;
            this.lShortName.Text = "Short name";
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(220, 197);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 5;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(12, 226);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(283, 39);
            this.bClose.TabIndex = 6;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // MaterialPropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 275);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.lShortName);
            this.Controls.Add(this.tbMatPropertyShortName);
            this.Controls.Add(this.bNewEntry);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.dgvMaterialProperties);
            this.Name = "MaterialPropertiesForm";
            this.Text = "MaterialProperties";
            this.Load += new System.EventHandler(this.MaterialPropertiesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMaterialProperties;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.Button bNewEntry;
        private System.Windows.Forms.TextBox tbMatPropertyShortName;
        private System.Windows.Forms.Label lShortName;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bClose;
    }
}
