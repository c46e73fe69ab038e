namespace WorkParamConfigTool
{
	partial class MaterialForm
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
			this.lbUsedProperties = new System.Windows.Forms.ListBox();
			this.dgvParamerValues = new System.Windows.Forms.DataGridView();
			this.bDeleteParamValue = new System.Windows.Forms.Button();
			this.bNewParamValue = new System.Windows.Forms.Button();
			this.lParamValueShortName = new System.Windows.Forms.Label();
			this.tBParamValueShortName = new System.Windows.Forms.TextBox();
			this.bAddParamValue = new System.Windows.Forms.Button();
			this.gbParameterValues = new System.Windows.Forms.GroupBox();
			this.checkBoxIsDefaultValue = new System.Windows.Forms.CheckBox();
			this.cbCategoriesForValue = new System.Windows.Forms.ComboBox();
			this.lCategoryForValue = new System.Windows.Forms.Label();
			this.gbCategories = new System.Windows.Forms.GroupBox();
			this.bAddCategory = new System.Windows.Forms.Button();
			this.tBCategoryShortName = new System.Windows.Forms.TextBox();
			this.lCategoryShortName = new System.Windows.Forms.Label();
			this.bNewCategory = new System.Windows.Forms.Button();
			this.bRemoveCategory = new System.Windows.Forms.Button();
			this.dgvAvaliableCategories = new System.Windows.Forms.DataGridView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lbUnusedProperties = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bAddOne = new System.Windows.Forms.Button();
			this.bRemoveOne = new System.Windows.Forms.Button();
			this.bRemoveAll = new System.Windows.Forms.Button();
			this.bAddAll = new System.Windows.Forms.Button();
			this.bManageImages = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.clbCompatibleMaterials = new System.Windows.Forms.CheckedListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbNoBridgeConnectors = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtShortName = new System.Windows.Forms.TextBox();
			this.bSubmit = new System.Windows.Forms.Button();
			this.comboBox_usedImages = new WorkParamConfigTool.UI.UserControls.ImagedComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dgvParamerValues)).BeginInit();
			this.gbParameterValues.SuspendLayout();
			this.gbCategories.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAvaliableCategories)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbUsedProperties
			// 
			this.lbUsedProperties.FormattingEnabled = true;
			this.lbUsedProperties.Location = new System.Drawing.Point(192, 49);
			this.lbUsedProperties.Name = "lbUsedProperties";
			this.lbUsedProperties.Size = new System.Drawing.Size(120, 251);
			this.lbUsedProperties.TabIndex = 12;
			this.lbUsedProperties.SelectedIndexChanged += new System.EventHandler(this.lbUsedProperties_SelectedIndexChanged);
			// 
			// dgvParamerValues
			// 
			this.dgvParamerValues.AllowUserToAddRows = false;
			this.dgvParamerValues.AllowUserToDeleteRows = false;
			this.dgvParamerValues.AllowUserToResizeRows = false;
			this.dgvParamerValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvParamerValues.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvParamerValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvParamerValues.Location = new System.Drawing.Point(6, 19);
			this.dgvParamerValues.MultiSelect = false;
			this.dgvParamerValues.Name = "dgvParamerValues";
			this.dgvParamerValues.RowHeadersVisible = false;
			this.dgvParamerValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvParamerValues.Size = new System.Drawing.Size(240, 266);
			this.dgvParamerValues.TabIndex = 17;
			this.dgvParamerValues.SelectionChanged += new System.EventHandler(this.dgvParamerValues_SelectionChanged);
			// 
			// bDeleteParamValue
			// 
			this.bDeleteParamValue.Location = new System.Drawing.Point(11, 369);
			this.bDeleteParamValue.Name = "bDeleteParamValue";
			this.bDeleteParamValue.Size = new System.Drawing.Size(75, 23);
			this.bDeleteParamValue.TabIndex = 18;
			this.bDeleteParamValue.Text = "Delete";
			this.bDeleteParamValue.UseVisualStyleBackColor = true;
			this.bDeleteParamValue.Click += new System.EventHandler(this.bDeleteParamValue_Click);
			// 
			// bNewParamValue
			// 
			this.bNewParamValue.Location = new System.Drawing.Point(92, 369);
			this.bNewParamValue.Name = "bNewParamValue";
			this.bNewParamValue.Size = new System.Drawing.Size(75, 23);
			this.bNewParamValue.TabIndex = 19;
			this.bNewParamValue.Text = "New entry";
			this.bNewParamValue.UseVisualStyleBackColor = true;
			this.bNewParamValue.Click += new System.EventHandler(this.bNewParamValue_Click);
			// 
			// lParamValueShortName
			// 
			this.lParamValueShortName.AutoSize = true;
			this.lParamValueShortName.Location = new System.Drawing.Point(7, 294);
			this.lParamValueShortName.Name = "lParamValueShortName";
			this.lParamValueShortName.Size = new System.Drawing.Size(61, 13);
			this.lParamValueShortName.TabIndex = 20;
			this.lParamValueShortName.Text = "Short name";
			// 
			// tBParamValueShortName
			// 
			this.tBParamValueShortName.Location = new System.Drawing.Point(87, 291);
			this.tBParamValueShortName.Name = "tBParamValueShortName";
			this.tBParamValueShortName.Size = new System.Drawing.Size(160, 20);
			this.tBParamValueShortName.TabIndex = 21;
			// 
			// bAddParamValue
			// 
			this.bAddParamValue.Location = new System.Drawing.Point(176, 369);
			this.bAddParamValue.Name = "bAddParamValue";
			this.bAddParamValue.Size = new System.Drawing.Size(71, 23);
			this.bAddParamValue.TabIndex = 22;
			this.bAddParamValue.Text = "Save";
			this.bAddParamValue.UseVisualStyleBackColor = true;
			this.bAddParamValue.Click += new System.EventHandler(this.bAddParamValue_Click);
			// 
			// gbParameterValues
			// 
			this.gbParameterValues.Controls.Add(this.checkBoxIsDefaultValue);
			this.gbParameterValues.Controls.Add(this.cbCategoriesForValue);
			this.gbParameterValues.Controls.Add(this.lCategoryForValue);
			this.gbParameterValues.Controls.Add(this.dgvParamerValues);
			this.gbParameterValues.Controls.Add(this.bAddParamValue);
			this.gbParameterValues.Controls.Add(this.bDeleteParamValue);
			this.gbParameterValues.Controls.Add(this.tBParamValueShortName);
			this.gbParameterValues.Controls.Add(this.bNewParamValue);
			this.gbParameterValues.Controls.Add(this.lParamValueShortName);
			this.gbParameterValues.Location = new System.Drawing.Point(644, 12);
			this.gbParameterValues.Name = "gbParameterValues";
			this.gbParameterValues.Size = new System.Drawing.Size(252, 402);
			this.gbParameterValues.TabIndex = 23;
			this.gbParameterValues.TabStop = false;
			this.gbParameterValues.Text = "Parameter values";
			// 
			// checkBoxIsDefaultValue
			// 
			this.checkBoxIsDefaultValue.AutoSize = true;
			this.checkBoxIsDefaultValue.Location = new System.Drawing.Point(11, 344);
			this.checkBoxIsDefaultValue.Name = "checkBoxIsDefaultValue";
			this.checkBoxIsDefaultValue.Size = new System.Drawing.Size(89, 17);
			this.checkBoxIsDefaultValue.TabIndex = 25;
			this.checkBoxIsDefaultValue.Text = "Default value";
			this.checkBoxIsDefaultValue.UseVisualStyleBackColor = true;
			this.checkBoxIsDefaultValue.CheckedChanged += new System.EventHandler(this.checkBoxIsDefaultValue_CheckedChanged);
			// 
			// cbCategoriesForValue
			// 
			this.cbCategoriesForValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCategoriesForValue.FormattingEnabled = true;
			this.cbCategoriesForValue.Location = new System.Drawing.Point(87, 317);
			this.cbCategoriesForValue.Name = "cbCategoriesForValue";
			this.cbCategoriesForValue.Size = new System.Drawing.Size(160, 21);
			this.cbCategoriesForValue.Sorted = true;
			this.cbCategoriesForValue.TabIndex = 24;
			// 
			// lCategoryForValue
			// 
			this.lCategoryForValue.AutoSize = true;
			this.lCategoryForValue.Location = new System.Drawing.Point(8, 320);
			this.lCategoryForValue.Name = "lCategoryForValue";
			this.lCategoryForValue.Size = new System.Drawing.Size(49, 13);
			this.lCategoryForValue.TabIndex = 23;
			this.lCategoryForValue.Text = "Category";
			// 
			// gbCategories
			// 
			this.gbCategories.Controls.Add(this.bAddCategory);
			this.gbCategories.Controls.Add(this.tBCategoryShortName);
			this.gbCategories.Controls.Add(this.lCategoryShortName);
			this.gbCategories.Controls.Add(this.bNewCategory);
			this.gbCategories.Controls.Add(this.bRemoveCategory);
			this.gbCategories.Controls.Add(this.dgvAvaliableCategories);
			this.gbCategories.Location = new System.Drawing.Point(901, 13);
			this.gbCategories.Name = "gbCategories";
			this.gbCategories.Size = new System.Drawing.Size(255, 401);
			this.gbCategories.TabIndex = 24;
			this.gbCategories.TabStop = false;
			this.gbCategories.Text = "Categories for parameter values";
			// 
			// bAddCategory
			// 
			this.bAddCategory.Location = new System.Drawing.Point(175, 369);
			this.bAddCategory.Name = "bAddCategory";
			this.bAddCategory.Size = new System.Drawing.Size(71, 23);
			this.bAddCategory.TabIndex = 5;
			this.bAddCategory.Text = "Save";
			this.bAddCategory.UseVisualStyleBackColor = true;
			this.bAddCategory.Click += new System.EventHandler(this.bAddCategory_Click);
			// 
			// tBCategoryShortName
			// 
			this.tBCategoryShortName.Location = new System.Drawing.Point(123, 341);
			this.tBCategoryShortName.Name = "tBCategoryShortName";
			this.tBCategoryShortName.Size = new System.Drawing.Size(124, 20);
			this.tBCategoryShortName.TabIndex = 4;
			// 
			// lCategoryShortName
			// 
			this.lCategoryShortName.AutoSize = true;
			this.lCategoryShortName.Location = new System.Drawing.Point(7, 343);
			this.lCategoryShortName.Name = "lCategoryShortName";
			this.lCategoryShortName.Size = new System.Drawing.Size(61, 13);
			this.lCategoryShortName.TabIndex = 3;
			this.lCategoryShortName.Text = "Short name";
			// 
			// bNewCategory
			// 
			this.bNewCategory.Location = new System.Drawing.Point(91, 369);
			this.bNewCategory.Name = "bNewCategory";
			this.bNewCategory.Size = new System.Drawing.Size(75, 23);
			this.bNewCategory.TabIndex = 2;
			this.bNewCategory.Text = "New entry";
			this.bNewCategory.UseVisualStyleBackColor = true;
			this.bNewCategory.Click += new System.EventHandler(this.bNewCategory_Click);
			// 
			// bRemoveCategory
			// 
			this.bRemoveCategory.Location = new System.Drawing.Point(11, 369);
			this.bRemoveCategory.Name = "bRemoveCategory";
			this.bRemoveCategory.Size = new System.Drawing.Size(75, 23);
			this.bRemoveCategory.TabIndex = 1;
			this.bRemoveCategory.Text = "Delete";
			this.bRemoveCategory.UseVisualStyleBackColor = true;
			this.bRemoveCategory.Click += new System.EventHandler(this.bRemoveCategory_Click);
			// 
			// dgvAvaliableCategories
			// 
			this.dgvAvaliableCategories.AllowUserToAddRows = false;
			this.dgvAvaliableCategories.AllowUserToDeleteRows = false;
			this.dgvAvaliableCategories.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvAvaliableCategories.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvAvaliableCategories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvAvaliableCategories.Location = new System.Drawing.Point(10, 19);
			this.dgvAvaliableCategories.MultiSelect = false;
			this.dgvAvaliableCategories.Name = "dgvAvaliableCategories";
			this.dgvAvaliableCategories.ReadOnly = true;
			this.dgvAvaliableCategories.RowHeadersVisible = false;
			this.dgvAvaliableCategories.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvAvaliableCategories.Size = new System.Drawing.Size(236, 315);
			this.dgvAvaliableCategories.TabIndex = 0;
			this.dgvAvaliableCategories.SelectionChanged += new System.EventHandler(this.dgvAvaliableCategories_SelectionChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.lbUnusedProperties);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.lbUsedProperties);
			this.groupBox1.Controls.Add(this.bAddOne);
			this.groupBox1.Controls.Add(this.bRemoveOne);
			this.groupBox1.Controls.Add(this.bRemoveAll);
			this.groupBox1.Controls.Add(this.bAddAll);
			this.groupBox1.Location = new System.Drawing.Point(311, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(327, 307);
			this.groupBox1.TabIndex = 27;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Property availability for this material";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 13);
			this.label2.TabIndex = 26;
			this.label2.Text = "Disabled";
			// 
			// lbUnusedProperties
			// 
			this.lbUnusedProperties.FormattingEnabled = true;
			this.lbUnusedProperties.Location = new System.Drawing.Point(10, 49);
			this.lbUnusedProperties.Name = "lbUnusedProperties";
			this.lbUnusedProperties.Size = new System.Drawing.Size(120, 251);
			this.lbUnusedProperties.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(189, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(46, 13);
			this.label1.TabIndex = 25;
			this.label1.Text = "Enabled";
			// 
			// bAddOne
			// 
			this.bAddOne.Location = new System.Drawing.Point(136, 49);
			this.bAddOne.Name = "bAddOne";
			this.bAddOne.Size = new System.Drawing.Size(50, 23);
			this.bAddOne.TabIndex = 13;
			this.bAddOne.Text = ">";
			this.bAddOne.UseVisualStyleBackColor = true;
			this.bAddOne.Click += new System.EventHandler(this.bAddOne_Click);
			// 
			// bRemoveOne
			// 
			this.bRemoveOne.Location = new System.Drawing.Point(136, 78);
			this.bRemoveOne.Name = "bRemoveOne";
			this.bRemoveOne.Size = new System.Drawing.Size(50, 23);
			this.bRemoveOne.TabIndex = 14;
			this.bRemoveOne.Text = "<";
			this.bRemoveOne.UseVisualStyleBackColor = true;
			this.bRemoveOne.Click += new System.EventHandler(this.bRemoveOne_Click);
			// 
			// bRemoveAll
			// 
			this.bRemoveAll.Location = new System.Drawing.Point(136, 275);
			this.bRemoveAll.Name = "bRemoveAll";
			this.bRemoveAll.Size = new System.Drawing.Size(50, 23);
			this.bRemoveAll.TabIndex = 16;
			this.bRemoveAll.Text = "<<";
			this.bRemoveAll.UseVisualStyleBackColor = true;
			this.bRemoveAll.Click += new System.EventHandler(this.bRemoveAll_Click);
			// 
			// bAddAll
			// 
			this.bAddAll.Location = new System.Drawing.Point(136, 246);
			this.bAddAll.Name = "bAddAll";
			this.bAddAll.Size = new System.Drawing.Size(50, 23);
			this.bAddAll.TabIndex = 15;
			this.bAddAll.Text = ">>";
			this.bAddAll.UseVisualStyleBackColor = true;
			this.bAddAll.Click += new System.EventHandler(this.bAddAll_Click);
			// 
			// bManageImages
			// 
			this.bManageImages.Location = new System.Drawing.Point(211, 66);
			this.bManageImages.Name = "bManageImages";
			this.bManageImages.Size = new System.Drawing.Size(79, 23);
			this.bManageImages.TabIndex = 29;
			this.bManageImages.Text = "Add/Remove";
			this.bManageImages.UseVisualStyleBackColor = true;
			this.bManageImages.Click += new System.EventHandler(this.bManageImages_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.comboBox_usedImages);
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.cbNoBridgeConnectors);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.bManageImages);
			this.groupBox2.Controls.Add(this.txtShortName);
			this.groupBox2.Location = new System.Drawing.Point(9, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(297, 402);
			this.groupBox2.TabIndex = 31;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Material";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.clbCompatibleMaterials);
			this.groupBox3.Location = new System.Drawing.Point(10, 92);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox3.Size = new System.Drawing.Size(279, 294);
			this.groupBox3.TabIndex = 33;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Compatible materials";
			// 
			// clbCompatibleMaterials
			// 
			this.clbCompatibleMaterials.FormattingEnabled = true;
			this.clbCompatibleMaterials.Location = new System.Drawing.Point(4, 16);
			this.clbCompatibleMaterials.Margin = new System.Windows.Forms.Padding(2);
			this.clbCompatibleMaterials.Name = "clbCompatibleMaterials";
			this.clbCompatibleMaterials.Size = new System.Drawing.Size(273, 259);
			this.clbCompatibleMaterials.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 69);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 13);
			this.label4.TabIndex = 30;
			this.label4.Text = "Image";
			// 
			// cbNoBridgeConnectors
			// 
			this.cbNoBridgeConnectors.AutoSize = true;
			this.cbNoBridgeConnectors.Location = new System.Drawing.Point(10, 45);
			this.cbNoBridgeConnectors.Name = "cbNoBridgeConnectors";
			this.cbNoBridgeConnectors.Size = new System.Drawing.Size(166, 17);
			this.cbNoBridgeConnectors.TabIndex = 3;
			this.cbNoBridgeConnectors.Text = "Single unit contstructions only";
			this.cbNoBridgeConnectors.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(61, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Short name";
			// 
			// txtShortName
			// 
			this.txtShortName.Location = new System.Drawing.Point(116, 19);
			this.txtShortName.Name = "txtShortName";
			this.txtShortName.Size = new System.Drawing.Size(175, 20);
			this.txtShortName.TabIndex = 1;
			// 
			// bSubmit
			// 
			this.bSubmit.Location = new System.Drawing.Point(9, 419);
			this.bSubmit.Margin = new System.Windows.Forms.Padding(2);
			this.bSubmit.Name = "bSubmit";
			this.bSubmit.Size = new System.Drawing.Size(297, 38);
			this.bSubmit.TabIndex = 32;
			this.bSubmit.Text = "OK";
			this.bSubmit.UseVisualStyleBackColor = true;
			this.bSubmit.Click += new System.EventHandler(this.bSubmit_Click);
			// 
			// comboBox_usedImages
			// 
			this.comboBox_usedImages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.comboBox_usedImages.DropDownHeight = 200;
			this.comboBox_usedImages.FormattingEnabled = true;
			this.comboBox_usedImages.IntegralHeight = false;
			this.comboBox_usedImages.Location = new System.Drawing.Point(48, 66);
			this.comboBox_usedImages.Name = "comboBox_usedImages";
			this.comboBox_usedImages.Size = new System.Drawing.Size(157, 21);
			this.comboBox_usedImages.TabIndex = 33;
			this.comboBox_usedImages.SelectedValueChanged += new System.EventHandler(this.comboBox_usedImages_SelectedValueChanged);
			// 
			// MaterialForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1159, 463);
			this.Controls.Add(this.bSubmit);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.gbCategories);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.gbParameterValues);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MaterialForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Material properties";
			((System.ComponentModel.ISupportInitialize)(this.dgvParamerValues)).EndInit();
			this.gbParameterValues.ResumeLayout(false);
			this.gbParameterValues.PerformLayout();
			this.gbCategories.ResumeLayout(false);
			this.gbCategories.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAvaliableCategories)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListBox lbUsedProperties;
		private System.Windows.Forms.DataGridView dgvParamerValues;
		private System.Windows.Forms.Button bDeleteParamValue;
		private System.Windows.Forms.Button bNewParamValue;
		private System.Windows.Forms.Label lParamValueShortName;
		private System.Windows.Forms.TextBox tBParamValueShortName;
		private System.Windows.Forms.Button bAddParamValue;
		private System.Windows.Forms.GroupBox gbParameterValues;
		private System.Windows.Forms.GroupBox gbCategories;
		private System.Windows.Forms.ComboBox cbCategoriesForValue;
		private System.Windows.Forms.Label lCategoryForValue;
		private System.Windows.Forms.Button bNewCategory;
		private System.Windows.Forms.Button bRemoveCategory;
		private System.Windows.Forms.DataGridView dgvAvaliableCategories;
		private System.Windows.Forms.TextBox tBCategoryShortName;
		private System.Windows.Forms.Label lCategoryShortName;
		private System.Windows.Forms.Button bAddCategory;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListBox lbUnusedProperties;
		private System.Windows.Forms.Button bAddOne;
		private System.Windows.Forms.Button bRemoveOne;
		private System.Windows.Forms.Button bAddAll;
		private System.Windows.Forms.Button bRemoveAll;
		private System.Windows.Forms.CheckBox checkBoxIsDefaultValue;
		private System.Windows.Forms.Button bManageImages;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox cbNoBridgeConnectors;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtShortName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button bSubmit;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckedListBox clbCompatibleMaterials;
		private WorkParamConfigTool.UI.UserControls.ImagedComboBox comboBox_usedImages;
	}
}
