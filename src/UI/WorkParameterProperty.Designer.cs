namespace WorkParamConfigTool.UI
{
    partial class WorkParameterProperty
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkParameterProperty));
            this.workParameterModifierControl = new WorkParamConfigTool.UI.UserControls.WorkParameterModifierControl();
            this.SuspendLayout();
            // 
            // workParameterModifierControl
            // 
            this.workParameterModifierControl.AdvancedParameter = false;
            this.workParameterModifierControl.HiddenFromUser = false;
            this.workParameterModifierControl.LabelShortName = "short name";
            this.workParameterModifierControl.Location = new System.Drawing.Point(0, 2);
            this.workParameterModifierControl.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.workParameterModifierControl.MaxValue = 0D;
            this.workParameterModifierControl.MinValue = 0D;
            this.workParameterModifierControl.Name = "workParameterModifierControl";
            this.workParameterModifierControl.NewParameter = false;
            this.workParameterModifierControl.NumericDefaultValue = 0D;
            this.workParameterModifierControl.NumericEnumDefaultValue = null;
            this.workParameterModifierControl.NumericEnumValues = ((System.Collections.Generic.IList<DentalDB.Base.WorkParameters.Model.Treatment.Parameters.DoubleEnumValue>)(resources.GetObject("workParameterModifierControl.NumericEnumValues")));
            this.workParameterModifierControl.ParameterType = WorkParamConfigTool.UI.UserControls.ParameterTypeEnum.UnSet;
            this.workParameterModifierControl.ParameterValues = ((System.Collections.Generic.IList<DentalDB.Base.WorkParameters.Model.Treatment.Parameters.ParamTextValue>)(resources.GetObject("workParameterModifierControl.ParameterValues")));
            this.workParameterModifierControl.ShortName = "";
            this.workParameterModifierControl.ShortNameEnabled = true;
            this.workParameterModifierControl.Size = new System.Drawing.Size(1346, 705);
            this.workParameterModifierControl.StepSize = 0D;
            this.workParameterModifierControl.TabIndex = 0;
            this.workParameterModifierControl.TextualDefaultValue = null;
            this.workParameterModifierControl.Unit = "";
            // 
            // WorkParameterProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1345, 731);
            this.Controls.Add(this.workParameterModifierControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "WorkParameterProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WorkParameterProperty";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkParameterProperty_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private WorkParamConfigTool.UI.UserControls.WorkParameterModifierControl workParameterModifierControl;
    }
}
