namespace WorkParamConfigTool
{
    partial class MaterialImagesManager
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
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.CustomImages = new System.Windows.Forms.TabPage();
            this.bExport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBox_materialImagesCustom = new WorkParamConfigTool.UI.UserControls.ImagedListBox();
            this.GenericImages = new System.Windows.Forms.TabPage();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listBox_materialImagesGeneric = new WorkParamConfigTool.UI.UserControls.ImagedListBox();
            this.TabControl.SuspendLayout();
            this.CustomImages.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GenericImages.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(51, 437);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(112, 35);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(204, 437);
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(112, 35);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(366, 437);
            this.buttonOk.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(112, 35);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.CustomImages);
            this.TabControl.Controls.Add(this.GenericImages);
            this.TabControl.Location = new System.Drawing.Point(20, 2);
            this.TabControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(558, 549);
            this.TabControl.TabIndex = 4;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // CustomImages
            // 
            this.CustomImages.Controls.Add(this.bExport);
            this.CustomImages.Controls.Add(this.groupBox1);
            this.CustomImages.Controls.Add(this.buttonDelete);
            this.CustomImages.Controls.Add(this.buttonAdd);
            this.CustomImages.Controls.Add(this.buttonOk);
            this.CustomImages.Location = new System.Drawing.Point(4, 29);
            this.CustomImages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CustomImages.Name = "CustomImages";
            this.CustomImages.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CustomImages.Size = new System.Drawing.Size(550, 516);
            this.CustomImages.TabIndex = 0;
            this.CustomImages.Text = "Custom Images";
            this.CustomImages.UseVisualStyleBackColor = true;
            // 
            // bExport
            // 
            this.bExport.Location = new System.Drawing.Point(51, 480);
            this.bExport.Name = "bExport";
            this.bExport.Size = new System.Drawing.Size(112, 28);
            this.bExport.TabIndex = 5;
            this.bExport.Text = "Export";
            this.bExport.UseVisualStyleBackColor = true;
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox_materialImagesCustom);
            this.groupBox1.Location = new System.Drawing.Point(2, 9);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(543, 402);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Avalible images";
            // 
            // listBox_materialImagesCustom
            // 
            this.listBox_materialImagesCustom.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox_materialImagesCustom.FormattingEnabled = true;
            this.listBox_materialImagesCustom.Location = new System.Drawing.Point(10, 31);
            this.listBox_materialImagesCustom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBox_materialImagesCustom.Name = "listBox_materialImagesCustom";
            this.listBox_materialImagesCustom.Size = new System.Drawing.Size(523, 359);
            this.listBox_materialImagesCustom.TabIndex = 0;
            // 
            // GenericImages
            // 
            this.GenericImages.Controls.Add(this.button3);
            this.GenericImages.Controls.Add(this.groupBox2);
            this.GenericImages.Location = new System.Drawing.Point(4, 29);
            this.GenericImages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.GenericImages.Name = "GenericImages";
            this.GenericImages.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.GenericImages.Size = new System.Drawing.Size(550, 516);
            this.GenericImages.TabIndex = 1;
            this.GenericImages.Text = "Generic Images";
            this.GenericImages.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(368, 438);
            this.button3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(112, 35);
            this.button3.TabIndex = 6;
            this.button3.Text = "Ok";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBox_materialImagesGeneric);
            this.groupBox2.Location = new System.Drawing.Point(2, 9);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(543, 402);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Avalible images";
            // 
            // listBox_materialImagesGeneric
            // 
            this.listBox_materialImagesGeneric.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox_materialImagesGeneric.FormattingEnabled = true;
            this.listBox_materialImagesGeneric.Location = new System.Drawing.Point(10, 31);
            this.listBox_materialImagesGeneric.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBox_materialImagesGeneric.Name = "listBox_materialImagesGeneric";
            this.listBox_materialImagesGeneric.Size = new System.Drawing.Size(522, 356);
            this.listBox_materialImagesGeneric.TabIndex = 0;
            // 
            // MaterialImagesManager
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 640);
            this.Controls.Add(this.TabControl);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaterialImagesManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MaterialImagesManager";
            this.Load += new System.EventHandler(this.MaterialImagesManager_Load);
            this.TabControl.ResumeLayout(false);
            this.CustomImages.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.GenericImages.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage CustomImages;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage GenericImages;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button3;
        private WorkParamConfigTool.UI.UserControls.ImagedListBox listBox_materialImagesCustom;
        private WorkParamConfigTool.UI.UserControls.ImagedListBox listBox_materialImagesGeneric;
        private System.Windows.Forms.Button bExport;
    }
}
