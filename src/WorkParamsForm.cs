using System;
using System.Linq;
using System.Windows.Forms;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model;
using DentalDB.Base.WorkParameters.Model.Materials;
using DentalDB.DataAccess.Model;
using WorkParamConfigTool.UI.CustomInfoFieldAdministration;
using WorkParamConfigTool.UI.MaterialAdministration;
using WorkParamConfigTool.UI.TreatmentParameterAdministration;
using WorkParamConfigTool.Utils;

namespace WorkParamConfigTool
{
    /// <summary>
    /// The main window: lists the work types and materials of the database and opens every
    /// screen of the program.
    /// </summary>
    public partial class WorkParamsForm : Form
    {
        private DAOFactory _daoFactory;
        private ConfigurationData _model = new ConfigurationData();
        private LabControl _control = new LabControl();

        public WorkParamsForm()
        {
            InitializeComponent();

            // Must come after InitializeComponent and before the two loads below, which read
            // through the DAOs.
            _daoFactory = DAOFactory.CreateFromWorkParams(WorkParamsInfo.Default);
            UpdateView();
            UpdateMaterials();
        }

        /// <summary>
        /// The work type selected in the list, or null; read by WorkParamsPropertyForm.
        /// </summary>
        public WorkType SelectedWorkType
        {
            // Gives null when nothing is selected. The property form depends on that when it
            // edits.
            get { return lbWorkTypes.SelectedItem as WorkType; }
        }

        /// <summary>
        /// Reloads the work type list from the database.
        /// </summary>
        public void UpdateView()
        {
            // ListBox.DataSource needs an IList, so the query is materialised. Assigning it
            // replaces the list and resets the selection.
            lbWorkTypes.DataSource = _daoFactory.WorkTypeDAO.GetItems().OrderBy(w => w.Description).ToList();
            lbWorkTypes.DisplayMember = "Description";
        }

        private void UpdateMaterials()
        {
            lbMaterials.DataSource = _daoFactory.MaterialDAO.GetItems().OrderBy(m => m.Description).ToList();
            lbMaterials.DisplayMember = "Description";
        }

        private void bNewWorkType_Click(object sender, EventArgs e)
        {
            new WorkParamsPropertyForm(_model, _control, this, true, _daoFactory).ShowDialog(this);
        }

        private void bEditWorkType_Click(object sender, EventArgs e)
        {
            // The property form reads the selection through SelectedWorkType, so it is opened for
            // editing only when a work type is selected.
            if (SelectedWorkType != null)
            {
                new WorkParamsPropertyForm(_model, _control, this, false, _daoFactory).ShowDialog(this);
            }
        }

        private void bNewMaterial_Click(object sender, EventArgs e)
        {
            ShowMaterialForm(null);
        }

        private void bEditMaterial_Click(object sender, EventArgs e)
        {
            var material = lbMaterials.SelectedItem as Material;
            if (material != null)
            {
                ShowMaterialForm(material);
            }
        }

        private void ShowMaterialForm(Material material)
        {
            var form = new MaterialForm(_model, _control, this, material, _daoFactory);
            // Each MaterialUpdated reloads the whole list. The material it reports is not used.
            form.MaterialUpdated += m => UpdateMaterials();
            form.ShowDialog(this);
        }

        private void bCopyMaterial_Click(object sender, EventArgs e)
        {
            var material = lbMaterials.SelectedItem as Material;
            if (material == null)
            {
                return;
            }

            // An empty answer means the dialog was cancelled.
            string newShortName = Microsoft.VisualBasic.Interaction.InputBox("New material short name", "Copy material", "", 500, 500);
            // An OK with an empty box also gives "", so it is treated as a cancel too.
            if (newShortName == "")
            {
                return;
            }

            string errorMessage = null;
            // errorMessage is read only when the copy fails. The list is reloaded either way.
            if (!MaterialCopier.DoCopy(material.ShortName, newShortName, ref errorMessage, _daoFactory))
            {
                MessageBox.Show(errorMessage);
            }
            UpdateMaterials();
        }

        private void bMaterialProperties_Click(object sender, EventArgs e)
        {
            new MaterialPropertiesForm(_daoFactory).ShowDialog(this);
        }

        private void bTreatmentParams_Click(object sender, EventArgs e)
        {
            new TreatmentParamsForm(_daoFactory).ShowDialog(this);
        }

        private void bCustomInfoFields_Click(object sender, EventArgs e)
        {
            new CustomInfoFieldsForm().ShowDialog(this);
        }

        private void bMaterialListLayout_Click(object sender, EventArgs e)
        {
            new MaterialListLayoutForm(_daoFactory).ShowDialog(this);
        }
    }
}
