using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DentalConfig;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model.Materials;

namespace WorkParamConfigTool.UI.MaterialAdministration
{
    public partial class MaterialListLayoutForm : Form
    {
        #region Fields

        /// <summary>
        /// DAO-Factory
        /// </summary>
        DAOFactory _daoFactory;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor for the MaterialListLayoutForm
        /// </summary>
        /// <param name="daoFactory">The dao factory.</param>
        public MaterialListLayoutForm(DAOFactory daoFactory)
        {
            InitializeComponent();
          
            _daoFactory = daoFactory;
           
            //MaterialListLayout anlegen falls nicht vorhanden
            IList<MaterialListLayout> allLayouts = _daoFactory.MaterialListLayoutDAO.GetItems();
            // When nothing is stored, a default layout is shown from memory only. It is written to
            // storage only when OK is pressed.
            if (allLayouts.Count <= 0)
            {
                allLayouts.Add(new MaterialListLayout());
            }

            // NumericUpDown throws if Value lies outside the current Minimum..Maximum, so the
            // layout's own limits replace the designer range (1-10 columns, 25-300 row height)
            // before the value is set.
            numericUpDownColumns.Minimum = allLayouts[0].ColumnsMin;
            numericUpDownColumns.Maximum = allLayouts[0].ColumnsMax;
            numericUpDownColumns.Value = allLayouts[0].Columns;
            lToolTipColumns.Text = "(min:" + allLayouts[0].ColumnsMin + ", max:" + allLayouts[0].ColumnsMax + ")";

            numericUpDownRowHeight.Minimum = allLayouts[0].RowHeightMin;
            numericUpDownRowHeight.Maximum = allLayouts[0].RowHeightMax;
            numericUpDownRowHeight.Value = allLayouts[0].RowHeight;
            // The hint shows the layout's limits, not the designer's.
            lToolTipRowHeight.Text = "(min:" + allLayouts[0].RowHeightMin + ", max:" + allLayouts[0].RowHeightMax + ")";

            chkShowMaterialName.Checked = allLayouts[0].ShowMaterialName;
        }//MaterialListLayoutForm

        #endregion Constructor

        #region Arbeitsmittel

        /// <summary>
        /// Speichert das Layout und schließt das Dialogfenster.
        /// </summary>
        /// <param name="sender">Click Objekt</param>
        /// <param name="e">EventArgs</param>
        private void bOK_Click(object sender, EventArgs e)
        {
            // Only these three properties come from the dialog. All other layout properties keep
            // the values of a new MaterialListLayout.
            MaterialListLayout aLayout = new MaterialListLayout()
            {
                Columns = (uint)numericUpDownColumns.Value,
                RowHeight = (uint)numericUpDownRowHeight.Value,
                ShowMaterialName = chkShowMaterialName.Checked
            };


            // The delete runs before the save so that the stored layout is replaced rather than
            // joined by a second entry. The constructor reads only the first entry.
            _daoFactory.MaterialListLayoutDAO.DeleteItem(aLayout);

            _daoFactory.MaterialListLayoutDAO.Save(aLayout);

            this.Close();
        }//bOK_Click

        /// <summary>
        /// Translates form control language
        /// The form language is to be translated when the form first loaded.
        /// </summary>
        /// <param name="sender">this Object</param>
        /// <param name="e">EventArgs</param>
        private void MaterialListLayoutForm_Load(object sender, EventArgs e)
        {
            // The designer caption serves as the translation key, so renaming the form text
            // changes the lookup.
            this.Text = ConfigBase.Translation[Text];
        }//LayoutForm_Load

        #endregion Arbeitsmittel
    }//class MaterialListLayoutForm
}//namespace
