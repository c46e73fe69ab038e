/*
 * Edits one material: its short name, single-unit flag, image, compatible prototypes, which
 * properties it uses and, per used property, its textual values, their categories and one default
 * value. The constructor loads properties and images through the DAO factory, splits the
 * properties into an unused and an in-use list bound to the two list boxes, and Initialize copies
 * an existing material's values, categories and defaults into dictionaries keyed by
 * MaterialProperty. Selecting a used property binds the grids and the category combo box to that
 * property's lists, and the buttons edit those lists. OK runs Save or SaveNew, which validate the
 * lists, merge them into the material's parameters and write it through MaterialDAO, then raise
 * MaterialUpdated and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DentalDB.Base.WorkParameters.Model.Materials;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Config;
using WorkParamConfigTool.Utils;
using DentalDB.DentalObjects.Utils;

namespace WorkParamConfigTool
{
	public partial class MaterialForm : Form
	{
		/// <summary>
		/// Raised after a successful OK with the saved material, just before the form closes.
		/// </summary>
		public delegate void MaterialUpdatedHandler(Material m);
		public event MaterialUpdatedHandler MaterialUpdated;

		/// <summary>
		/// Raised once per material whose image reference was cleared by the image manager dialog.
		/// </summary>
		public delegate void MaterialImageUpdatedHandler(Material m);
		public event MaterialImageUpdatedHandler MaterialImageUpdated;

		/// <summary>
		/// Passes _Material, which after SaveNew is the newly created material rather than null.
		/// </summary>
		protected virtual void OnMaterialUpdated()
		{
			if (MaterialUpdated != null)
			{
				MaterialUpdated(_Material);
			}
		}

		protected virtual void OnMaterialImageUpdated(Material m)
		{
			if (MaterialImageUpdated != null)
			{
				MaterialImageUpdated(m);
			}
		}

		/// <summary>
		/// Stored by the constructor; not read by the methods here.
		/// </summary>
		ILabModel _model;
		LabControl _control;
		Form _Parent;
		/// <summary>
		/// Null while the form creates a new material; SaveNew sets it once the new material is
		/// saved.
		/// </summary>
		Material _Material;

		bool IsNewMaterial { get { return _Material == null; } }
		
		/// <summary>
		/// Every property from MaterialPropertyDAO; the two lists below start from it.
		/// </summary>
		IList<MaterialProperty> _materialPropertiesList;
		/// <summary>
		/// Properties not used by the material, bound to the "Disabled" list box.
		/// </summary>
		IList<MaterialProperty> _materialProperties2Assign;
		/// <summary>
		/// Properties used by the material, bound to the "Enabled" list box; validation and saving
		/// walk this list.
		/// </summary>
		IList<MaterialProperty> _materialPropertiesInUse;
		/// <summary>
		/// Image choices: the dummy entry first, then stored images, then generic images.
		/// </summary>
		IList<MaterialImage> _materialImages2Assign;
		
		/// <summary>
		/// Edited value list per property. For a saved material Save merges it into the parameter's
		/// stored values; SaveNew assigns it as the parameter's values.
		/// </summary>
		Dictionary<MaterialProperty, BindingList<TextualMaterialParameterValue>> _textualModificationTable = new Dictionary<MaterialProperty, BindingList<TextualMaterialParameterValue>>();
		
		/// <summary>
		/// Edited category list per property, filled only for a saved material; Save merges it by
		/// short name.
		/// </summary>
		Dictionary<MaterialProperty, BindingList<Category>> _categoryModificationTable = new Dictionary<MaterialProperty, BindingList<Category>>();

		/// <summary>
		/// Chosen default value per property. ValidateData requires an entry for every used
		/// property, and a null entry means Save picks the first value.
		/// </summary>
		Dictionary<MaterialProperty, TextualMaterialParameterValue> _defaultValuesTable = new Dictionary<MaterialProperty, TextualMaterialParameterValue>();
		/// <summary>
		/// Parameters created for properties the material does not have yet, which Save adds to a
		/// saved material. SaveNew needs an entry for each property in use.
		/// </summary>
		Dictionary<MaterialProperty, MaterialParameter> _paramsForNewMaterial = new Dictionary<MaterialProperty, MaterialParameter>();
		
		/// <summary>
		/// Values of the selected property, bound to dgvParamerValues.
		/// </summary>
		IList<TextualMaterialParameterValue> _paramValues = new BindingList<TextualMaterialParameterValue>();

		/// <summary>
		/// Categories of the selected property, bound both to dgvAvaliableCategories and to
		/// cbCategoriesForValue.
		/// </summary>
		BindingList<Category> _avaliableCategories = new BindingList<Category>();

		/// <summary>
		/// Parameter of the selected property; new values and categories get it as their Parameter.
		/// </summary>
		MaterialParameter _currentParam = null;
		
		DAOFactory _daoFactory;


		/// <summary>
		/// Order matters: the tables are filled by Initialize before the list boxes get their data
		/// sources, so the selection handler finds entries for properties the material already has.
		/// </summary>
		public MaterialForm(ILabModel model, LabControl control, Form parent, Material material, DAOFactory daoFactory)
		{
			_daoFactory = daoFactory;

			_model = model;
			_control = control;
			_Parent = parent;
			_Material = material;

			InitializeComponent();

        // A culture that cannot be created leaves the thread culture unchanged, as the exception
        // is swallowed.
        try
        {
            System.Globalization.CultureInfo currentCulture = new System.Globalization.CultureInfo(DentalDB.Config.ApplicationSettings.Culture.CultureName); 

            System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = currentCulture; 
        }
        catch { }


			//Bindings

			_materialPropertiesList = _daoFactory.MaterialPropertyDAO.GetItems();
			// Example order: with 3 stored and 2 generic images the list becomes dummy, stored 1
			// to 3 with a separator drawn under the third, then the 2 generic ones.
			IList<MaterialImage> matImages = _daoFactory.MaterialImageDAO.GetItems();
			List<MaterialImage> genericImages = GenericMaterialImages.GetAllGenericImages();



			// With no stored images no separator is flagged.
			if (matImages.Count > 0)
			{
				((IImagedComboBoxItem)matImages[matImages.Count - 1]).DrawSeparatorForItem = true;
			}
			foreach (MaterialImage image in genericImages)
			{
				matImages.Add(image);
			}
			// The dummy entry stands for "no image"; bSubmit and SaveNew store it as a null
			// ImageName.
			if (!matImages.Contains(MaterialImage.DummyMaterialImage()))
			{
				matImages.Insert(0, MaterialImage.DummyMaterialImage());
			}
			_materialImages2Assign = new BindingList<MaterialImage>(matImages);



			// Both branches start with every property unused; for a saved material each property
			// it already sets then moves to the in-use list.
			if (material == null)
			{
				_materialProperties2Assign = new BindingList<MaterialProperty>(_materialPropertiesList);
				_materialPropertiesInUse = new BindingList<MaterialProperty>();
			}
			else
			{
				_materialProperties2Assign = new BindingList<MaterialProperty>(_materialPropertiesList);
				_materialPropertiesInUse = new BindingList<MaterialProperty>();

				foreach(MaterialProperty property in material.SettedProperties)
				{
					_materialPropertiesInUse.Add(property);
					_materialProperties2Assign.Remove(property);
				}
			}

			// Fills the edit tables from the existing material before any list box is bound.
			Initialize();

			lbUnusedProperties.Sorted = true;
			lbUsedProperties.Sorted = true;
			comboBox_usedImages.Sorted = false;


			lbUnusedProperties.DataSource = _materialProperties2Assign;
			lbUnusedProperties.DisplayMember = "Description";

			lbUsedProperties.DataSource = _materialPropertiesInUse;
			lbUsedProperties.DisplayMember = "Description";

			comboBox_usedImages.DataSource = _materialImages2Assign;
			comboBox_usedImages.DisplayMember = "Name";

			// Runs after the combo box is bound so the saved image can be matched in the list.
			ResetSavedImage();
			

			// Checked state is set by index; IndexOf on the same prototype list the box is bound
			// to keeps the index in line with the item.
			clbCompatibleMaterials.DataSource = MaterialPrototypeHelper.MaterialPrototypes;
			clbCompatibleMaterials.DisplayMember = "Description";

			if (material != null)
			{
				// Checks each prototype whose Id appears in the material's CompatibleMaterialIds.
				foreach (MaterialPrototype mp in MaterialPrototypeHelper.MaterialPrototypes.Where(prototype => material.CompatibleMaterialIds.Contains(prototype.Id)))
				{
					clbCompatibleMaterials.SetItemChecked(MaterialPrototypeHelper.MaterialPrototypes.IndexOf(mp), true);
				}
			}


			//others


			if (lbUsedProperties.Items.Count == 0)
			{
				// With no used property there is nothing to attach values or categories to, so
				// both editors start disabled.
				DisableMaterialParameterEdit();
				DisableCategoryEdit();
			}


			// Columns are built by hand; the short name and category columns are read-only in the
			// grid, as those are only set through the entry fields below it.
			dgvParamerValues.AutoGenerateColumns = false;
			{
				var shortNameColumn = new DataGridViewTextBoxColumn();
				shortNameColumn.HeaderText = "Short name";
				shortNameColumn.DataPropertyName = "ShortName";
				shortNameColumn.ReadOnly = true;
				dgvParamerValues.Columns.Add(shortNameColumn);

				var descriptionColumn = new DataGridViewTextBoxColumn();
				descriptionColumn.HeaderText = "Description";
				descriptionColumn.DataPropertyName = "Description";
				dgvParamerValues.Columns.Add(descriptionColumn);

				var categoryColumn = new DataGridViewTextBoxColumn();
				categoryColumn.HeaderText = "Category";
				categoryColumn.DataPropertyName = "Category.Description";
				categoryColumn.ReadOnly = true;
				dgvParamerValues.Columns.Add(categoryColumn);
			}


			dgvAvaliableCategories.AutoGenerateColumns = false;
			{
				var shortNameColumn = new DataGridViewTextBoxColumn();
				shortNameColumn.HeaderText = "Short name";
				shortNameColumn.DataPropertyName = "ShortName";
				dgvAvaliableCategories.Columns.Add(shortNameColumn);

				var descriptionColumn = new DataGridViewTextBoxColumn();
				descriptionColumn.HeaderText = "Description";
				descriptionColumn.DataPropertyName = "Description";
				dgvAvaliableCategories.Columns.Add(descriptionColumn);
			}

			cbCategoriesForValue.DisplayMember = "Description";


			// Without delete rights the removal buttons are hidden; adding stays possible.
			bDeleteParamValue.Visible = Policy.AllowDelete;
			bRemoveAll.Visible = Policy.AllowDelete;
			bRemoveOne.Visible = Policy.AllowDelete;
			bRemoveCategory.Visible = Policy.AllowDelete;
		}


		bool IsSavedMaterial { get { return _Material != null; } }

		/// <summary>
		/// Copies, per parameter of a saved material, its values and categories into new
		/// BindingLists, so edits stay out of the material until Save merges them. Its default goes
		/// into _defaultValuesTable even when null. The short name is locked because it is fixed
		/// once saved.
		/// </summary>
		void Initialize()
		{
			if (!IsNewMaterial)
			{
				txtShortName.Text = _Material.ShortName;
				cbNoBridgeConnectors.Checked = _Material.NoBridgeConnectors;
				txtShortName.Enabled = false;

				foreach (MaterialParameter param in _Material.MaterialParameters)
				{
					var values = new BindingList<TextualMaterialParameterValue>();

					foreach (var value in param.Values)
					{
						values.Add(value);
					}

					_textualModificationTable.Add(param.MaterialProperty, values);
					_defaultValuesTable.Add(param.MaterialProperty, param.DefaultValue);

					var categories = new BindingList<Category>();
					foreach (var category in param.CategoryList)
					{
						categories.Add(category);
					}
					_categoryModificationTable.Add(param.MaterialProperty, categories);
				}
			}
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Saves the edits into the existing material; returns false when validation fails.
		/// </summary>
		bool UpdateData()
		{
			return Save(this._Material);
		}

		/// <summary>
		/// Rejects saving when any used property with a value list has no values, or when any used
		/// property has no entry in _defaultValuesTable. A property moved to the used list but
		/// never selected has no entry there, so it is rejected with the default-value message.
		/// </summary>
		private bool ValidateData()
		{
			//Check if there is a paramter which has no parameter values
			var emptyParameters = _textualModificationTable
				.Where(kvp => _materialPropertiesInUse.Contains(kvp.Key))
				.Select(kvp => kvp.Value)
				.Where(list => list.Count == 0);

			if (emptyParameters.Count() > 0)
			{
				MessageBox.Show("Some parameters have no values. Remove such parameters or add at least one value per parameter!");
				return false;
			}

			foreach (MaterialProperty mp in _materialPropertiesInUse)
			{
				if (!_defaultValuesTable.ContainsKey(mp))
				{
					MessageBox.Show("For some parameters no default value is defined");
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Merges the edit tables into a saved material: drops parameters of unused properties,
		/// adds parameters for newly used ones, then per parameter syncs values, default and
		/// categories, sets the compatible ids and saves. Returns false without changes when
		/// ValidateData fails.
		/// </summary>
		private bool Save(Material m)
		{
			if (!ValidateData()) { return false; }


			//Update general data
			m.NoBridgeConnectors = cbNoBridgeConnectors.Checked;

			//Remove material parameters which is not getting used
			foreach (MaterialProperty mp in _materialProperties2Assign)
			{
				// Only properties the material currently sets have a parameter to remove.
				if (m.IsMaterialPropertySet(mp))
				{
					m.MaterialParameters.Remove(m.GetMaterialParameterForProperty(mp));
				}
			}

			//Add new material parameters
			foreach (MaterialProperty mp in _materialPropertiesInUse)
			{
				if (!m.IsMaterialPropertySet(mp))
				{
					// The parameter made when the property was selected is taken, as its values and
					// categories already point to it.
					MaterialParameter param = _paramsForNewMaterial.ContainsKey(mp) ? _paramsForNewMaterial[mp] : new MaterialParameter();
					// Values start empty here and are filled by the value merge below from the
					// edit table.
					param.MaterialProperty = mp;
					param.Material = m;
					param.Values = new List<TextualMaterialParameterValue>();
					m.MaterialParameters.Add(param);
				}
			}

			//Remove/Add values and/or categories
			foreach (MaterialParameter param in m.MaterialParameters)
			{
				// Every parameter has an entry here: existing ones from Initialize, new ones from
				// the selection handler, and ValidateData has already rejected properties that
				// were never selected.
				BindingList<TextualMaterialParameterValue> valueList = _textualModificationTable[param.MaterialProperty];

				// Two values match when their short names match and their categories match: both
				// null, or both set with equal short names, including both null. Example: "A" in
				// category "X" and "A" in category "Y" do not match, so the stored one is removed
				// and the edited one added.
				Func<TextualMaterialParameterValue, TextualMaterialParameterValue, bool> valueFinder = (sValue, value) =>
				{
					return sValue.ShortName == value.ShortName
						&& (
							(sValue.Category == null && value.Category == null) ||
							(sValue.Category != null && value.Category != null && (sValue.Category.ShortName == null && value.Category.ShortName == null || sValue.Category.ShortName != null && value.Category.ShortName != null && sValue.Category.ShortName.Equals(value.Category.ShortName)))
							);
				};


				//Add new values
				foreach (TextualMaterialParameterValue value in valueList)
				{
					// SingleOrDefault throws when two entries match, so the per-category
					// short-name check in bAddParamValue keeps these lookups to one match.
					var v = param.Values.SingleOrDefault(sValue => valueFinder(sValue, value));
					if ( v == null)
					{
						param.Values.Add(value);
					}
				}

				//Remove unused values
				var valuesToDelete = new List<TextualMaterialParameterValue>();
				// Removals are collected first because param.Values cannot be changed while it is
				// enumerated.
				foreach (TextualMaterialParameterValue value in param.Values)
				{
					var v = valueList.SingleOrDefault(sValue => valueFinder(sValue, value));
					if (v == null)
					{
						valuesToDelete.Add(value);
					}
				}
				foreach (var v in valuesToDelete)
				{
					param.Values.Remove(v);
				}


				//Set default value
				TextualMaterialParameterValue defaultValue = _defaultValuesTable[param.MaterialProperty];
				// A null default, or one no longer among the values, falls back to the first
				// value. Example: a null entry with values [A, B] makes A the default. With no
				// values the stored default is kept as is.
				if (defaultValue == null || ( param.Values.Count > 0 && !param.Values.Contains(defaultValue)))
				{
					if (param.Values.Count > 0)
					{
						defaultValue = param.Values[0];
					}
				}
				param.DefaultValue = defaultValue;



				// Categories are matched by short name only; new ones are attached to this
				// parameter before being added.
				var avaliableCategories = _categoryModificationTable[param.MaterialProperty];

				//Add new categories
				foreach (Category category in avaliableCategories)
				{
					var c = param.CategoryList.SingleOrDefault(storedCategory => storedCategory.ShortName == category.ShortName);
					if (c == null)
					{
						category.Parameter = param;
						param.CategoryList.Add(category);
					}
				}

				//Remove unused categories
				List<Category> categoriesToDelete = new List<Category>();

				foreach (Category category in param.CategoryList)
				{
					var c = avaliableCategories.SingleOrDefault(editedCategory => editedCategory.ShortName == category.ShortName);
					if (c == null)
					{
						categoriesToDelete.Add(category);
					}
				}

				foreach (var category in categoriesToDelete)
				{
					param.CategoryList.Remove(category);
				}
			}

			m.CompatibleMaterialIds = GetAssignedCompatibleMaterials();

			_daoFactory.MaterialDAO.Save(m);
			return true;
		}

		/// <summary>
		/// Builds a new material from the edit tables and saves it. Each used property must have
		/// been selected, as that created its parameter in _paramsForNewMaterial; ValidateData
		/// ensures this because a new material gets a default entry only through the default-value
		/// check box. After saving, the form treats the material as saved.
		/// </summary>
		private bool SaveNew()
		{
			if (!ValidateData()) { return false; }

			Material m = new Material();
			m.ShortName = txtShortName.Text;
			m.NoBridgeConnectors = cbNoBridgeConnectors.Checked;
			// The dummy image entry is stored as no image name.
			m.ImageName = MaterialImage.IsDummyMaterialImage(this.comboBox_usedImages.Text) ? null : this.comboBox_usedImages.Text;

			foreach (MaterialProperty mp in _materialPropertiesInUse)
			{
				var param = _paramsForNewMaterial[mp];
				param.Material = m;

				// The edited list itself becomes the parameter's value list; it holds the same
				// values as the grid list for this property.
				param.Values = _textualModificationTable[mp];
				m.MaterialParameters.Add(param);

				//Set Defaultvalue
				TextualMaterialParameterValue def = _defaultValuesTable[param.MaterialProperty];
				// Fallback to the first value when no default is stored.
				if (def == null)
				{
					if (param.Values.Count > 0)
					{
						def = param.Values[0];
					}
				}
				param.DefaultValue = def;
			}

			m.CompatibleMaterialIds = GetAssignedCompatibleMaterials();

			_daoFactory.MaterialDAO.Save(m);
			_Material = m;

			txtShortName.Enabled = false;

			return true;
		}

		/// <summary>
		/// Ids of the checked prototypes; the SortedSet keeps them in order and collapses
		/// duplicates.
		/// </summary>
		private ISet<string> GetAssignedCompatibleMaterials()
		{
			return new SortedSet<string>(clbCompatibleMaterials.CheckedItems.Cast<MaterialPrototype>().Select(mp => mp.Id));
		}

		/// <summary>
		/// Moves the selected unused property to the used list and selects it there, which loads
		/// its values and categories through the selection handler.
		/// </summary>
		private void bAddOne_Click(object sender, EventArgs e)
		{
			if (lbUnusedProperties.SelectedIndex != -1)
			{
				MaterialProperty mp = lbUnusedProperties.SelectedItem as MaterialProperty;

				_materialProperties2Assign.Remove(mp);
				_materialPropertiesInUse.Add(mp);

				int index = lbUsedProperties.Items.IndexOf(mp);
				// Clearing the index first makes the handler run even when the new item lands at
				// the index already selected.
				lbUsedProperties.SelectedIndex = -1;
				lbUsedProperties.SelectedIndex = index;

				bAddParamValue.Enabled = false;
				bNewParamValue.Enabled = true;
				bDeleteParamValue.Enabled = false;
			}
		}

		/// <summary>
		/// Moves the selected used property back after confirmation. Its edit table entries are
		/// kept, so adding it again restores the edits.
		/// </summary>
		private void bRemoveOne_Click(object sender, EventArgs e)
		{
			if (lbUsedProperties.SelectedIndex != -1)
			{
				if(!Helper.ConfirmDangerousOperation())
				{
					return;
				}

				MaterialProperty mp = lbUsedProperties.SelectedItem as MaterialProperty;
				int index = lbUsedProperties.Items.IndexOf(mp);

				_materialPropertiesInUse.Remove(mp);
				_materialProperties2Assign.Add(mp);

				// Keeps the selection in range after removing the last row. Example: 3 rows, index
				// 2 removed, 2 rows left, so index 2 becomes 1.
				if (index == lbUsedProperties.Items.Count && index > 0)
				{
					index--;
				}

				lbUsedProperties.SelectedIndex = -1;
				if (lbUsedProperties.Items.Count > 0)
				{
					lbUsedProperties.SelectedIndex = index;
				}
				else
				{
					// With no used property left, the grids and combo box are unbound and editing
					// is turned off.
					dgvParamerValues.DataSource = null;
					dgvAvaliableCategories.DataSource = null;
					cbCategoriesForValue.DataSource = null;
					tBCategoryShortName.Text = "";
					DisableMaterialParameterEdit();
					DisableCategoryEdit();
				}
			}
		}

		private void bAddAll_Click(object sender, EventArgs e)
		{
			// Adds every unused property, then clears the unused list in one step instead of
			// removing inside the loop.
			foreach(MaterialProperty mp in _materialProperties2Assign)
			{ 
				_materialPropertiesInUse.Add(mp);
			}

			_materialProperties2Assign.Clear();
			if (lbUsedProperties.Items.Count > 0)
			{
				// Only the first used property is selected, so only that one gets edit tables
				// here.
				lbUsedProperties.SelectedIndex = -1;
				lbUsedProperties.SelectedIndex = 0;
			}
		}

		private void bRemoveAll_Click(object sender, EventArgs e)
		{
			if(!Helper.ConfirmDangerousOperation())
			{
				return;
			}

			// The in-use list is copied first because it cannot be changed while it is enumerated.
			IList<MaterialProperty> toRemove = new List<MaterialProperty>();
			foreach (MaterialProperty mp in _materialPropertiesInUse)
			{
				_materialProperties2Assign.Add(mp);
				toRemove.Add(mp);
			}

			foreach (MaterialProperty mp in toRemove)
			{
				_materialPropertiesInUse.Remove(mp);
			}

			// Called with null arguments to rebind the grids for the now empty selection.
			lbUsedProperties_SelectedIndexChanged(null, null);

			if (lbUsedProperties.Items.Count == 0)
			{
				dgvParamerValues.DataSource = null;
				dgvAvaliableCategories.DataSource = null;
				cbCategoriesForValue.DataSource = null;
				tBCategoryShortName.Text = "";
					
				DisableCategoryEdit();
				DisableMaterialParameterEdit();
			}
		}

		/// <summary>
		/// Binds the editors to the selected used property. With no selection it binds fresh lists
		/// holding only the default category. For a saved material it uses the stored tables,
		/// creating a parameter and tables with a null default the first time a new property is
		/// selected. For a new material it refills the one shared category list from the parameter.
		/// </summary>
		private void lbUsedProperties_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbUsedProperties.SelectedIndex == -1)
			{
				_currentParam = null;
				_paramValues = new BindingList<TextualMaterialParameterValue>();

				_avaliableCategories = new BindingList<Category>();
				_avaliableCategories.Add(Category.DefaultCategory);

				dgvParamerValues.DataSource = _paramValues;
				cbCategoriesForValue.DataSource = _avaliableCategories;

				dgvAvaliableCategories.DataSource = _avaliableCategories;

				tBParamValueShortName.Text = "";
			}
			else
			{
				var materialProperty = lbUsedProperties.SelectedItem as MaterialProperty;

				if (_Material != null)
				{
					if (_Material.IsMaterialPropertySet(materialProperty))
					{
						_currentParam = _Material.GetMaterialParameterForProperty(materialProperty);
						// A parameter lookup returning null leaves the previous lists bound.
						if(_currentParam != null)
						{
							_paramValues = _textualModificationTable[_currentParam.MaterialProperty];
							_avaliableCategories = _categoryModificationTable[_currentParam.MaterialProperty];
						}
					}
					else
					{
						if (_paramsForNewMaterial.ContainsKey(materialProperty))
						{
							_currentParam = _paramsForNewMaterial[materialProperty];
							_paramValues = _textualModificationTable[materialProperty];
							_avaliableCategories = _categoryModificationTable[materialProperty];
						}
						else
						{
							// A property not yet set on the saved material gets a new parameter;
							// Save reuses it so the values and categories made here keep pointing
							// to it.
							_currentParam = new MaterialParameter();
							_currentParam.MaterialProperty = materialProperty;

							_currentParam.Values = new List<TextualMaterialParameterValue>();
							_currentParam.Material = _Material;
							_paramsForNewMaterial.Add(materialProperty, _currentParam);

							_paramValues = new BindingList<TextualMaterialParameterValue>(_currentParam.Values);
							_avaliableCategories = new BindingList<Category>();
							foreach (Category category in _currentParam.CategoryList)
							{
								_avaliableCategories.Add(category);
							}
							_avaliableCategories.Add(Category.DefaultCategory);

							_textualModificationTable.Add(materialProperty, (BindingList<TextualMaterialParameterValue>)_paramValues);
							_categoryModificationTable.Add(materialProperty, _avaliableCategories);
							// A null default passes ValidateData; Save then makes the first value
							// the default.
							_defaultValuesTable.Add(materialProperty, null);
						}
					}

					//Categries
					dgvAvaliableCategories.AutoGenerateColumns = false;
					dgvAvaliableCategories.DataSource = _avaliableCategories;

					cbCategoriesForValue.DataSource = _avaliableCategories;
					cbCategoriesForValue.DisplayMember = "Description";


					//Parameters
					dgvParamerValues.AutoGenerateColumns = false;
					dgvParamerValues.DataSource = _paramValues;

					bNewParamValue.Enabled = true;
					bDeleteParamValue.Enabled = false;
					bAddParamValue.Enabled = false;
					cbCategoriesForValue.Enabled = false;

					// The new-material branch below is skipped.
					return;
				}
				else
				{
					if (_paramsForNewMaterial.ContainsKey(materialProperty))
					{
						_currentParam = _paramsForNewMaterial[materialProperty];
					}
					else
					{
						_currentParam = new MaterialParameter();
						_currentParam.MaterialProperty = materialProperty;
						// No default entry is created here, so a new material's property needs a
						// value checked as default before saving.
						_currentParam.Values = new List<TextualMaterialParameterValue>();

						_paramsForNewMaterial.Add(materialProperty, _currentParam);
						_textualModificationTable.Add(materialProperty, new BindingList<TextualMaterialParameterValue>(_currentParam.Values));
					}

					if (_currentParam != null)
					{
						// For a new material the one shared category list is cleared and refilled from
						// the parameter. It is not stored per property in _categoryModificationTable.
						_avaliableCategories.Clear();
						foreach (Category c in _currentParam.CategoryList)
						{
							_avaliableCategories.Add(c);
						}

						// Example: a parameter whose categories are [X] shows [Default, X].
						if (!_currentParam.CategoryList.Contains(Category.DefaultCategory))
						{
							_avaliableCategories.Insert(0, Category.DefaultCategory);
						}

						// The same list object is bound again, so the data source is cleared first
						// to make the controls reload it.
						cbCategoriesForValue.DataSource = null;
						cbCategoriesForValue.DataSource = _avaliableCategories;
						cbCategoriesForValue.DisplayMember = "Description";

						dgvAvaliableCategories.DataSource = null;
						dgvAvaliableCategories.DataSource = _avaliableCategories;
						dgvAvaliableCategories.ClearSelection();


						// A new list over the parameter's own values, so values added in the grid
						// end up in the parameter that SaveNew saves.
						_paramValues = new BindingList<TextualMaterialParameterValue>(_currentParam.Values);

						dgvParamerValues.DataSource = _paramValues;
						dgvParamerValues.ClearSelection();

						bNewParamValue.Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// Deletes the selected value after confirmation. It is also taken out of its category's
		/// values, so its short name can be used again in that category.
		/// </summary>
		private void bDeleteParamValue_Click(object sender, EventArgs e)
		{
			if (dgvParamerValues.SelectedRows.Count > 0)
			{
				if(!Helper.ConfirmDangerousOperation())
				{
					return;
				}

				TextualMaterialParameterValue val = dgvParamerValues.SelectedRows[0].DataBoundItem as TextualMaterialParameterValue;

				// The default value cannot be deleted directly. Another value must be made default
				// first, so the default always stays among the values. A new material's property has
				// no entry until a default is chosen.
				if (_defaultValuesTable.ContainsKey(val.Parameter.MaterialProperty) && val.Equals(_defaultValuesTable[val.Parameter.MaterialProperty]))
				{
					MessageBox.Show("This value is default value, please select another value as default value first.");
					return;
				}
				_paramValues.Remove(val);
				val.Category.Values.Remove(val);
				if (!IsSavedMaterial)
				{
					_currentParam.Values.Remove(val);
				}

				// With no values left there is nothing to mark as default.
				if (_paramValues.Count == 0)
				{
					tBParamValueShortName.Text = "";
					checkBoxIsDefaultValue.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Enters entry mode for a new value. Without any category there is nowhere to put a value,
		/// so nothing happens.
		/// </summary>
		private void bNewParamValue_Click(object sender, EventArgs e)
		{
			dgvParamerValues.ClearSelection();

			if (cbCategoriesForValue.Items.Count == 0)
			{
				return;
			}
			bAddParamValue.Enabled = true;
			bNewParamValue.Enabled = false;
			tBParamValueShortName.Text = "";
			tBParamValueShortName.Enabled = true;
			cbCategoriesForValue.Enabled = true;

			cbCategoriesForValue.SelectedIndex = 0;  //sets the "Default" category
		}

		/// <summary>
		/// Acts only in entry mode, which bNewParamValue starts by disabling itself.
		/// </summary>
		private void bAddParamValue_Click(object sender, EventArgs e)
		{
			if (!bNewParamValue.Enabled)
			{
				if (tBParamValueShortName.Text == string.Empty)
				{
						MessageBox.Show("Empty String is not allowed. Please specify any short name.");
						return;
				}
				else
				{
					var category = (Category)cbCategoriesForValue.SelectedItem;
					var paramValueSN = tBParamValueShortName.Text;

					// Short names are unique per category only. Example: "A" may exist in
					// "Default" and in "X", but a second "A" in "X" is refused.
					var valueExistsAlready = category.Values.Count(value => value.ShortName == paramValueSN) > 0;

					if (valueExistsAlready)
					{
						MessageBox.Show(string.Format("Short name '{0}' is already in use. Please choose another short name", paramValueSN));
						return;
					}

					var val = new TextualMaterialParameterValue();
					val.ShortName = paramValueSN;
					val.Parameter = _currentParam;
					val.Category = category;

					val.Category.Values.Add(val);
					_paramValues.Add(val);

					bNewParamValue.Enabled = true;
					// Selecting the new last row runs the selection handler, which leaves entry
					// mode and shows the value.
					dgvParamerValues.Rows[dgvParamerValues.Rows.Count - 1].Selected = true;
					bAddParamValue.Enabled = false;

					checkBoxIsDefaultValue.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Shows the selected value and ends entry mode. Setting the default check box here also
		/// runs its CheckedChanged handler, which locks the box when the value is already the
		/// default.
		/// </summary>
		private void dgvParamerValues_SelectionChanged(object sender, EventArgs e)
		{
			if (dgvParamerValues.SelectedRows.Count > 0)
			{
				bNewParamValue.Enabled = true;
				bDeleteParamValue.Enabled = true;
				tBParamValueShortName.Enabled = false;
				cbCategoriesForValue.Enabled = false;
				bAddParamValue.Enabled = false;

				var val = dgvParamerValues.SelectedRows[0].DataBoundItem as TextualMaterialParameterValue;
				if (val == null || cbCategoriesForValue.Items.Count == 0)
				{
					tBParamValueShortName.Text = "";
					cbCategoriesForValue.SelectedItem = -1;
					return;
				}

				tBParamValueShortName.Text = val.ShortName;
				cbCategoriesForValue.SelectedItem = val.Category;

				// A new material's property has no entry until a default is chosen, so def stays
				// null and the box is cleared.
				TextualMaterialParameterValue def = null;
				if (_defaultValuesTable.ContainsKey(val.Parameter.MaterialProperty))
				{
					def = _defaultValuesTable[val.Parameter.MaterialProperty];
				}

				if (val.Equals(def))
				{
					checkBoxIsDefaultValue.Checked = true;
				}
				else
				{
					checkBoxIsDefaultValue.Checked = false;
				}
			}
			else
			{
				if (dgvParamerValues.SelectedRows.Count == 0)
				{
					bNewParamValue.Enabled = true;
					bDeleteParamValue.Enabled = false;
					bAddParamValue.Enabled = false;
					tBParamValueShortName.Text = "";
					tBParamValueShortName.Enabled = false;
					cbCategoriesForValue.Enabled = false;
					cbCategoriesForValue.SelectedIndex = -1;
					checkBoxIsDefaultValue.Checked = false;
					checkBoxIsDefaultValue.Enabled = false;
					cbCategoriesForValue.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Turns off the value editor; the selection handlers turn parts of it back on.
		/// </summary>
		private void DisableMaterialParameterEdit()
		{
			bAddParamValue.Enabled = false;
			tBParamValueShortName.Enabled = false;
			bDeleteParamValue.Enabled = false;
			bNewParamValue.Enabled = false;
			cbCategoriesForValue.Enabled = false;
			checkBoxIsDefaultValue.Enabled = false;
		}

		/// <summary>
		/// Turns on every control of the value editor at once.
		/// </summary>
		private void EnableMaterialParameterEdit()
		{
			bAddParamValue.Enabled = true;
			tBParamValueShortName.Enabled = true;
			bDeleteParamValue.Enabled = true;
			bNewParamValue.Enabled = true;
			cbCategoriesForValue.Enabled = true;
			checkBoxIsDefaultValue.Enabled = true;
		}

		/// <summary>
		/// Turns off the category editor; the category selection handler turns parts of it back on.
		/// </summary>
		private void DisableCategoryEdit()
		{
			bAddCategory.Enabled = false;
			tBCategoryShortName.Enabled = false;
			bRemoveCategory.Enabled = false;
			bNewCategory.Enabled = false;
		}

		/// <summary>
		/// Turns on every control of the category editor at once.
		/// </summary>
		private void EnableCategoryEdit()
		{
			bAddCategory.Enabled = true;
			tBCategoryShortName.Enabled = true;
			bRemoveCategory.Enabled = true;
			bNewCategory.Enabled = true;
		}

		/// <summary>
		/// Saves a new category in entry mode, which bNewCategory starts by disabling itself. Short
		/// names must be unique within the selected property's categories.
		/// </summary>
		private void bAddCategory_Click(object sender, EventArgs e)
		{
			if (!bNewCategory.Enabled)
			{
				if (tBCategoryShortName.Text == string.Empty)
				{
					MessageBox.Show("Empty String is not allowed. Please specify any name for category");
					return;
				}
				else
				{
					var categoryShortName = tBCategoryShortName.Text;

					var categoryExistsAlready = _avaliableCategories.Count(category => category.ShortName == categoryShortName) > 0;

					if (categoryExistsAlready)
					{
						MessageBox.Show(string.Format("Short name {0} is already used. Please choose another short name", categoryShortName ));
						return;
					}

					// The category starts with an empty value list, which bAddParamValue fills and
					// checks for duplicates.
					var cat = new Category();
					cat.ShortName = categoryShortName;

					cat.Parameter = _currentParam;
					cat.Values = new List<TextualMaterialParameterValue>();

					_avaliableCategories.Add(cat);
					// A new material's parameter keeps its categories, as the shared list is refilled
					// from it on each switch and SaveNew stores the parameter.
					if (!IsSavedMaterial)
					{
						_currentParam.CategoryList.Add(cat);
					}

					bNewCategory.Enabled = true;
					bAddCategory.Enabled = false;

					// Selecting the new last row runs the category selection handler, which shows
					// its short name read-only.
					dgvAvaliableCategories.Rows[dgvAvaliableCategories.Rows.Count - 1].Selected = true;
				}
			}
		}

		/// <summary>
		/// Enters entry mode for a new category with an empty short name.
		/// </summary>
		private void bNewCategory_Click(object sender, EventArgs e)
		{
			dgvAvaliableCategories.ClearSelection();
			bNewCategory.Enabled = false;
			tBCategoryShortName.Text = "";
			tBCategoryShortName.Enabled = true;
			bAddCategory.Enabled = true;
		}

		/// <summary>
		/// Removes the selected category after confirmation, and its values from the grid, since a
		/// value belongs to one category.
		/// </summary>
		private void bRemoveCategory_Click(object sender, EventArgs e)
		{
			if (dgvAvaliableCategories.SelectedRows.Count > 0)
			{
				if(!Helper.ConfirmDangerousOperation())
				{
					return;
				}

				Category category = dgvAvaliableCategories.SelectedRows[0].DataBoundItem as Category;

				_avaliableCategories.Remove(category);
				if (!IsSavedMaterial)
				{
					_currentParam.CategoryList.Remove(category);
				}
				foreach (TextualMaterialParameterValue v in category.Values)
				{
					_paramValues.Remove(v);
				}

				// Without categories no value can be added, so the value editor is turned off.
				if (_avaliableCategories.Count == 0)
				{
					tBCategoryShortName.Text = "";
					bNewCategory.Enabled = true;
					DisableMaterialParameterEdit();
				}
			}
		}

		/// <summary>
		/// Shows the selected category's short name read-only; with no selection only New stays
		/// usable.
		/// </summary>
		private void dgvAvaliableCategories_SelectionChanged(object sender, EventArgs e)
		{
			if (dgvAvaliableCategories.SelectedRows.Count > 0)
			{
				bNewCategory.Enabled = true;
				bRemoveCategory.Enabled = true;
				bAddCategory.Enabled = false;

				Category category = dgvAvaliableCategories.SelectedRows[0].DataBoundItem as Category;
				if (category == null)
				{
					tBCategoryShortName.Text = "";
					tBCategoryShortName.Enabled = false;
					return;
				}

				tBCategoryShortName.Text = category.ShortName;
				tBCategoryShortName.Enabled = false;
			}
			else
			{
				bNewCategory.Enabled = true;
				bRemoveCategory.Enabled = false;
				bAddCategory.Enabled = false;
				tBCategoryShortName.Enabled = false;
			}
		}

		/// <summary>
		/// Checking stores the selected row's value as its property's default, replacing the former
		/// one, and locks the box so the default cannot be unchecked; another value becomes default
		/// by selecting it and checking the box.
		/// </summary>
		private void checkBoxIsDefaultValue_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxIsDefaultValue.Checked)
			{
				checkBoxIsDefaultValue.Enabled = false;

				TextualMaterialParameterValue val = dgvParamerValues.SelectedRows[0].DataBoundItem as TextualMaterialParameterValue;
				_defaultValuesTable[val.Parameter.MaterialProperty] = val;
			}
			else
			{
				checkBoxIsDefaultValue.Enabled = true;
			}
		}
		/// <summary>
		/// Opens the image manager over the shared image list. The flag keeps _actualSelectedImage
		/// from following combo box changes while the dialog is open.
		/// </summary>
		private void bManageImages_Click(object sender, EventArgs e)
		{
			MaterialImagesManager imagesManager = new MaterialImagesManager(_materialImages2Assign, _daoFactory, MaterialImage.IsFallBackImageName(_actualSelectedImage.Name));
			imagesManager.MaterialUpdated += new MaterialImagesManager.MaterialUpdatedHandler(imagesManager_MaterialUpdated);
			this._isMaterialImagesManagerExecuting = true;
			imagesManager.ShowDialog(this);
			this._isMaterialImagesManagerExecuting = false;
		}


		/// <summary>
		/// Materials whose image was removed lose their ImageName. The material open here goes
		/// through Save, which also validates and merges the current edits; others are saved
		/// directly. Each one raises MaterialImageUpdated.
		/// </summary>
		void imagesManager_MaterialUpdated(IList<Material> affectedMaterials, IList<MaterialImage> deletedMaterialImages)
		{
			for (int i = 0; i < affectedMaterials.Count; i++)
			{
				Material m = affectedMaterials[i];
				m.ImageName = null;
				if (m == _Material)
				{
					this.Save(m);
				}
				else
				{
					_daoFactory.MaterialDAO.Save(m);
				}
				OnMaterialImageUpdated(m);
			}
			// A deleted image can no longer be selected, so the dummy entry takes its place.
			if (deletedMaterialImages.Contains(_actualSelectedImage))
			{
				_actualSelectedImage = MaterialImage.DummyMaterialImage();
			}
			ResetActualSelectedImage();
		}

		private void bSubmit_Click(object sender, EventArgs e)
		{
			if (_Material != null)
			{
				// The image name is set before saving. The dummy entry is stored as null. A new
				// material gets its image in SaveNew, because _Material is still null.
				if (!MaterialImage.IsDummyMaterialImage(this.comboBox_usedImages.Text))
				{
					_Material.ImageName = this.comboBox_usedImages.Text;
				}
				else
				{
					_Material.ImageName = null;
				}
			}

			// On failure the form stays open; the validation message was already shown.
			bool success = false;
			if (this.IsNewMaterial)
			{
				success = this.SaveNew();
			}
			else
			{
				success = this.UpdateData();
			}

			if (success)
			{
				this.OnMaterialUpdated();
				this.Close();
			}
		}


		/// <summary>
		/// Selects the image stored for a saved material: a plain image name, a name marked as
		/// fallback, or, with no name, a fallback image found for the material's short name. With
		/// none of these the combo box selection is left as it is.
		/// </summary>
		private void ResetSavedImage()
		{
			if (this._Material != null)
			{
				MaterialImage displayImage = null;
				if (this._Material.ImageName != null && !MaterialImage.IsFallBackImageName(this._Material.ImageName))
				{
					displayImage = new MaterialImage(this._Material.ImageName, true);
				}
				else if (this._Material.ImageName != null && MaterialImage.IsFallBackImageName(this._Material.ImageName))
				{
					displayImage = new MaterialImage(MaterialImage.GetFallBackNameWithoutSpecialSign(this._Material.ImageName), false);
				}
				else if (MaterialImage.GetFallBackImage(this._Material.ShortName) != null)
				{
					displayImage = new MaterialImage(MaterialImage.GetFallBackNameWithoutSpecialSign(this._Material.ShortName), false);
				}

				if (displayImage != null)
				{
					this.comboBox_usedImages.SelectedItem = displayImage;
				}
			}
		}

		private void ResetActualSelectedImage()
		{
			// The selection is restored only when the image is still in the list and differs from
			// the current one, so no needless change event is raised. Under Mono the combo box has no
			// selected item after its list was emptied and refilled, so the comparison starts from
			// the image, which is not null here.
			if (this._actualSelectedImage != null && this._materialImages2Assign != null && this._materialImages2Assign.Contains(_actualSelectedImage) && !this._actualSelectedImage.Equals(this.comboBox_usedImages.SelectedItem))
			{
				this.comboBox_usedImages.SelectedItem = this._actualSelectedImage;
			}
		}

		/// <summary>
		/// Tracks the user's image choice so it can be restored after the image manager dialog.
		/// </summary>
		private void comboBox_usedImages_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this._isMaterialImagesManagerExecuting)
			{
				return;
			}
			this._actualSelectedImage = this.comboBox_usedImages.SelectedItem as MaterialImage;
		}

		/// <summary>
		/// True only while the image manager dialog is open.
		/// </summary>
		bool _isMaterialImagesManagerExecuting = false;
		/// <summary>
		/// Last image the user selected; ResetActualSelectedImage restores it after the dialog.
		/// </summary>
		MaterialImage _actualSelectedImage = null;
	}
}
