namespace WorkParamConfigTool
{
    partial class WorkParamsForm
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
            this.lbWorkTypes = new System.Windows.Forms.ListBox();
            this.bNewWorkType = new System.Windows.Forms.Button();
            this.bEditWorkType = new System.Windows.Forms.Button();
            this.lbMaterials = new System.Windows.Forms.ListBox();
            this.bNewMaterial = new System.Windows.Forms.Button();
            this.bEditMaterial = new System.Windows.Forms.Button();
            this.bCopyMaterial = new System.Windows.Forms.Button();
            this.bMaterialProperties = new System.Windows.Forms.Button();
            this.bTreatmentParams = new System.Windows.Forms.Button();
            this.bCustomInfoFields = new System.Windows.Forms.Button();
            this.bMaterialListLayout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbWorkTypes
            // 
            this.lbWorkTypes.FormattingEnabled = true;
            this.lbWorkTypes.Location = new System.Drawing.Point(12, 12);
            this.lbWorkTypes.Name = "lbWorkTypes";
            this.lbWorkTypes.Size = new System.Drawing.Size(300, 290);
            this.lbWorkTypes.TabIndex = 0;
            // 
            // bNewWorkType
            // 
            this.bNewWorkType.Location = new System.Drawing.Point(12, 310);
            this.bNewWorkType.Name = "bNewWorkType";
            this.bNewWorkType.Size = new System.Drawing.Size(145, 23);
            this.bNewWorkType.TabIndex = 1;
            this.bNewWorkType.Text = "New work type";
            this.bNewWorkType.UseVisualStyleBackColor = true;
            this.bNewWorkType.Click += new System.EventHandler(this.bNewWorkType_Click);
            // 
            // bEditWorkType
            // 
            this.bEditWorkType.Location = new System.Drawing.Point(167, 310);
            this.bEditWorkType.Name = "bEditWorkType";
            this.bEditWorkType.Size = new System.Drawing.Size(145, 23);
            this.bEditWorkType.TabIndex = 2;
            this.bEditWorkType.Text = "Edit work type";
            this.bEditWorkType.UseVisualStyleBackColor = true;
            this.bEditWorkType.Click += new System.EventHandler(this.bEditWorkType_Click);
            // 
            // lbMaterials
            // 
            this.lbMaterials.FormattingEnabled = true;
            this.lbMaterials.Location = new System.Drawing.Point(330, 12);
            this.lbMaterials.Name = "lbMaterials";
            this.lbMaterials.Size = new System.Drawing.Size(300, 290);
            this.lbMaterials.TabIndex = 3;
            // 
            // bNewMaterial
            // 
            this.bNewMaterial.Location = new System.Drawing.Point(330, 310);
            this.bNewMaterial.Name = "bNewMaterial";
            this.bNewMaterial.Size = new System.Drawing.Size(95, 23);
            this.bNewMaterial.TabIndex = 4;
            this.bNewMaterial.Text = "New material";
            this.bNewMaterial.UseVisualStyleBackColor = true;
            this.bNewMaterial.Click += new System.EventHandler(this.bNewMaterial_Click);
            // 
            // bEditMaterial
            // 
            this.bEditMaterial.Location = new System.Drawing.Point(432, 310);
            this.bEditMaterial.Name = "bEditMaterial";
            this.bEditMaterial.Size = new System.Drawing.Size(95, 23);
            this.bEditMaterial.TabIndex = 5;
            this.bEditMaterial.Text = "Edit material";
            this.bEditMaterial.UseVisualStyleBackColor = true;
            this.bEditMaterial.Click += new System.EventHandler(this.bEditMaterial_Click);
            // 
            // bCopyMaterial
            // 
            this.bCopyMaterial.Location = new System.Drawing.Point(535, 310);
            this.bCopyMaterial.Name = "bCopyMaterial";
            this.bCopyMaterial.Size = new System.Drawing.Size(95, 23);
            this.bCopyMaterial.TabIndex = 6;
            this.bCopyMaterial.Text = "Copy material";
            this.bCopyMaterial.UseVisualStyleBackColor = true;
            this.bCopyMaterial.Click += new System.EventHandler(this.bCopyMaterial_Click);
            // 
            // bMaterialProperties
            // 
            this.bMaterialProperties.Location = new System.Drawing.Point(12, 350);
            this.bMaterialProperties.Name = "bMaterialProperties";
            this.bMaterialProperties.Size = new System.Drawing.Size(145, 23);
            this.bMaterialProperties.TabIndex = 7;
            this.bMaterialProperties.Text = "Material properties";
            this.bMaterialProperties.UseVisualStyleBackColor = true;
            this.bMaterialProperties.Click += new System.EventHandler(this.bMaterialProperties_Click);
            // 
            // bTreatmentParams
            // 
            this.bTreatmentParams.Location = new System.Drawing.Point(167, 350);
            this.bTreatmentParams.Name = "bTreatmentParams";
            this.bTreatmentParams.Size = new System.Drawing.Size(145, 23);
            this.bTreatmentParams.TabIndex = 8;
            this.bTreatmentParams.Text = "Treatment parameters";
            this.bTreatmentParams.UseVisualStyleBackColor = true;
            this.bTreatmentParams.Click += new System.EventHandler(this.bTreatmentParams_Click);
            // 
            // bCustomInfoFields
            // 
            this.bCustomInfoFields.Location = new System.Drawing.Point(330, 350);
            this.bCustomInfoFields.Name = "bCustomInfoFields";
            this.bCustomInfoFields.Size = new System.Drawing.Size(145, 23);
            this.bCustomInfoFields.TabIndex = 9;
            this.bCustomInfoFields.Text = "Custom info fields";
            this.bCustomInfoFields.UseVisualStyleBackColor = true;
            this.bCustomInfoFields.Click += new System.EventHandler(this.bCustomInfoFields_Click);
            // 
            // bMaterialListLayout
            // 
            this.bMaterialListLayout.Location = new System.Drawing.Point(485, 350);
            this.bMaterialListLayout.Name = "bMaterialListLayout";
            this.bMaterialListLayout.Size = new System.Drawing.Size(145, 23);
            this.bMaterialListLayout.TabIndex = 10;
            this.bMaterialListLayout.Text = "Material list layout";
            this.bMaterialListLayout.UseVisualStyleBackColor = true;
            this.bMaterialListLayout.Click += new System.EventHandler(this.bMaterialListLayout_Click);
            // 
            // WorkParamsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 387);
            this.Controls.Add(this.bMaterialListLayout);
            this.Controls.Add(this.bCustomInfoFields);
            this.Controls.Add(this.bTreatmentParams);
            this.Controls.Add(this.bMaterialProperties);
            this.Controls.Add(this.bCopyMaterial);
            this.Controls.Add(this.bEditMaterial);
            this.Controls.Add(this.bNewMaterial);
            this.Controls.Add(this.lbMaterials);
            this.Controls.Add(this.bEditWorkType);
            this.Controls.Add(this.bNewWorkType);
            this.Controls.Add(this.lbWorkTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "WorkParamsForm";
            this.Text = "Work parameter configuration";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lbWorkTypes;
        private System.Windows.Forms.Button bNewWorkType;
        private System.Windows.Forms.Button bEditWorkType;
        private System.Windows.Forms.ListBox lbMaterials;
        private System.Windows.Forms.Button bNewMaterial;
        private System.Windows.Forms.Button bEditMaterial;
        private System.Windows.Forms.Button bCopyMaterial;
        private System.Windows.Forms.Button bMaterialProperties;
        private System.Windows.Forms.Button bTreatmentParams;
        private System.Windows.Forms.Button bCustomInfoFields;
        private System.Windows.Forms.Button bMaterialListLayout;
    }
}
