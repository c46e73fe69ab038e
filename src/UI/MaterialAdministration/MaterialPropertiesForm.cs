/*
 * Lets the user list, add and delete material properties. It uses a DAO factory passed in by the
 * caller and a BindingList of that DAO's items bound to a read-only grid. A disabled New entry
 * button marks new-entry mode, in which Save checks the short name, stores a new property through
 * the DAO and appends it to the list. Selecting a row shows its short name read-only and disables
 * Save. Delete asks for confirmation and lets the DAO refuse the removal with a reason that is
 * shown to the user.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model.Materials;

namespace WorkParamConfigTool.UI.MaterialAdministration
{
    public partial class MaterialPropertiesForm : Form
    {
        /// <summary>
        /// Data source of the grid, so rows follow this list and each row's DataBoundItem is one of
        /// its properties.
        /// </summary>
        private BindingList<MaterialProperty> _properties;
        private DAOFactory _daoFactory;
        public MaterialPropertiesForm(DAOFactory daoFactory)
        {
            InitializeComponent();

            _daoFactory = daoFactory;
            _properties = new BindingList<MaterialProperty>(_daoFactory.MaterialPropertyDAO.GetItems());

            dgvMaterialProperties.Rows.Clear();
            var shortNameColumn = new DataGridViewTextBoxColumn();
            shortNameColumn.HeaderText = "Short name";
            shortNameColumn.DataPropertyName = "ShortName";
            dgvMaterialProperties.Columns.Add(shortNameColumn);

            var descriptionColumn = new DataGridViewTextBoxColumn();
            descriptionColumn.HeaderText = "Description";
            descriptionColumn.DataPropertyName = "Description";
            dgvMaterialProperties.Columns.Add(descriptionColumn);

            dgvMaterialProperties.DataSource = _properties;
            bDelete.Enabled = _properties.Count != 0;

            dgvMaterialProperties.AutoResizeColumns();
            // No row is selected and New entry is disabled, so the form opens in new-entry mode.
            dgvMaterialProperties.ClearSelection();
            bNewEntry.Enabled = false;
            bDelete.Enabled = false;

            // Delete stays hidden unless the policy allows deleting.
            bDelete.Visible = Utils.Policy.AllowDelete;
        }

        private void bNewEntry_Click(object sender, EventArgs e)
        {

            // Clearing the selection raises SelectionChanged, which disables Save, so Save is
            // enabled again after this call.
            dgvMaterialProperties.ClearSelection();
            bNewEntry.Enabled = false;
            tbMatPropertyShortName.Enabled = true;
            tbMatPropertyShortName.Text = "";
            bSave.Enabled = true;

        }

        private void bSave_Click(object sender, EventArgs e)
        {
			if ( tbMatPropertyShortName.Text.Length == 0 )
			{
				MessageBox.Show( "Material property short name cannot be empty" );
				return;
			}
			// Empty names get their own message before the general short-name check runs.
			if ( !Utils.Helper.IsValidShortName( tbMatPropertyShortName.Text ) )
			{
				MessageBox.Show(Utils.Helper.ValidShortNameDescription);
				return;
			}

			// A disabled New entry means new-entry mode; with a row selected the else branch runs
			// instead.
			if ( bNewEntry.Enabled == false )
			{
				MaterialProperty materialProperty = new MaterialProperty();
				materialProperty.ShortName = tbMatPropertyShortName.Text;
				try
				{
					_daoFactory.MaterialPropertyDAO.Save( materialProperty );
					_properties.Add( materialProperty );
					// The new property was appended, so it is the last row; selecting it raises
					// SelectionChanged, which shows its name and re-enables New entry and Delete.
					dgvMaterialProperties.Rows[ dgvMaterialProperties.Rows.Count - 1 ].Selected = true;
					if ( bDelete.Enabled == false )
					{
						bDelete.Enabled = true;
					}
					
					bNewEntry.Enabled = true;
				}
				catch ( Exception E )
				{
					// Nothing is added to the list when Save throws, and New entry stays disabled,
					// so the user can change the name and save again.
					string msg = E.ToString();
					if ( msg.Contains( "Abort due to constraint violation" ) )
					{
						// Unique constraint failed => material property with name "" already exists
						//
						string duplicateKeyMessage = string.Format( "The short name \"{0}\" already exists.\n Choose another name.", tbMatPropertyShortName.Text );
						MessageBox.Show( duplicateKeyMessage );
					}
					else
					{
						MessageBox.Show( msg );
					}
				}
			}
			else
			{
				// Writes the text into the selected bound item and returns to edit mode.
				MaterialProperty selectedMaterialProperty = dgvMaterialProperties.SelectedRows[ 0 ].DataBoundItem as MaterialProperty;
				selectedMaterialProperty.ShortName = tbMatPropertyShortName.Text;
				bNewEntry.Enabled = true;
			}
		}

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (dgvMaterialProperties.SelectedRows.Count > 0)
            {
                // Nothing is removed unless the user confirms.
                if (Utils.Helper.ConfirmDangerousOperation() == false)
                {
                    return;
                }
                MaterialProperty materialProperty = dgvMaterialProperties.SelectedRows[0].DataBoundItem as MaterialProperty;
                string msg = string.Empty;
                // The DAO decides whether the property can go, and fills msg with the reason shown
                // when it refuses.
                if (_daoFactory.MaterialPropertyDAO.CanRemove(materialProperty, out msg) == false)
                {
                    MessageBox.Show(msg);
                    return;
                }

                // Deleted in the DAO first, then removed from the bound list, which removes the
                // grid row.
                _daoFactory.MaterialPropertyDAO.DeleteItem(materialProperty);
                _properties.Remove(materialProperty);

                if (dgvMaterialProperties.Rows.Count == 0)
                {
                    tbMatPropertyShortName.Text = "";
                    bDelete.Enabled = false;
                }

				// Runs after every delete, so the name box never shows a removed property.
				tbMatPropertyShortName.Text = "";
			}
        }

        private void MaterialPropertiesForm_Load(object sender, EventArgs e)
        {
            tbMatPropertyShortName.Text = "";
            dgvMaterialProperties.ClearSelection();
        }

        private void dgvMaterialProperties_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {

        }

        private void dgvMaterialProperties_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvMaterialProperties.SelectedRows.Count > 0)
            {
                bNewEntry.Enabled = true;
                bDelete.Enabled = true;
                // A selected property is shown read-only, so Save stays off until New entry is
                // clicked.
                bSave.Enabled = false;
                tbMatPropertyShortName.Text = (dgvMaterialProperties.SelectedRows[0].DataBoundItem as MaterialProperty).ShortName;
                tbMatPropertyShortName.Enabled = false;
            }
            else
            {
                if (dgvMaterialProperties.SelectedRows.Count == 0)
                {
                    bSave.Enabled = false;
                    bDelete.Enabled = false;
                }
                return;
            }
        }
    }
}
