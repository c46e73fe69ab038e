namespace WorkParamConfigTool.UI.MaterialAdministration
{
    partial class MaterialListLayoutForm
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.bOK = new System.Windows.Forms.Button();
            this.chkShowMaterialName = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownColumns = new System.Windows.Forms.NumericUpDown();
            this.lToolTipColumns = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownRowHeight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.lToolTipRowHeight = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRowHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(201, 242);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(154, 39);
            this.bOK.TabIndex = 12;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // chkShowMaterialName
            // 
            this.chkShowMaterialName.AutoSize = true;
            this.chkShowMaterialName.Location = new System.Drawing.Point(220, 173);
            this.chkShowMaterialName.Name = "chkShowMaterialName";
            this.chkShowMaterialName.Size = new System.Drawing.Size(121, 17);
            this.chkShowMaterialName.TabIndex = 14;
            this.chkShowMaterialName.Text = "Show material name";
            this.chkShowMaterialName.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Columns";
            // 
            // numericUpDownColumns
            // 
            this.numericUpDownColumns.Location = new System.Drawing.Point(115, 38);
            this.numericUpDownColumns.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownColumns.Name = "numericUpDownColumns";
            this.numericUpDownColumns.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownColumns.TabIndex = 17;
            this.numericUpDownColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lToolTipColumns
            // 
            this.lToolTipColumns.AutoSize = true;
            this.lToolTipColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lToolTipColumns.Location = new System.Drawing.Point(181, 42);
            this.lToolTipColumns.Name = "lToolTipColumns";
            this.lToolTipColumns.Size = new System.Drawing.Size(43, 13);
            this.lToolTipColumns.TabIndex = 18;
            this.lToolTipColumns.Text = "fdsfsdfs";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(181, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 21;
            // 
            // numericUpDownRowHeight
            // 
            this.numericUpDownRowHeight.Location = new System.Drawing.Point(115, 94);
            this.numericUpDownRowHeight.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownRowHeight.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDownRowHeight.Name = "numericUpDownRowHeight";
            this.numericUpDownRowHeight.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownRowHeight.TabIndex = 20;
            this.numericUpDownRowHeight.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "RowHeight";
            // 
            // lToolTipRowHeight
            // 
            this.lToolTipRowHeight.AutoSize = true;
            this.lToolTipRowHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lToolTipRowHeight.Location = new System.Drawing.Point(181, 98);
            this.lToolTipRowHeight.Name = "lToolTipRowHeight";
            this.lToolTipRowHeight.Size = new System.Drawing.Size(43, 13);
            this.lToolTipRowHeight.TabIndex = 22;
            this.lToolTipRowHeight.Text = "fdsfsdfs";
            // 
            // MaterialListLayoutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 293);
            this.Controls.Add(this.lToolTipRowHeight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownRowHeight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lToolTipColumns);
            this.Controls.Add(this.numericUpDownColumns);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkShowMaterialName);
            this.Controls.Add(this.bOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaterialListLayoutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "MaterialListLayout";
            this.Load += new System.EventHandler(this.MaterialListLayoutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRowHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.CheckBox chkShowMaterialName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownColumns;
        private System.Windows.Forms.Label lToolTipColumns;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownRowHeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lToolTipRowHeight;
    }
}
