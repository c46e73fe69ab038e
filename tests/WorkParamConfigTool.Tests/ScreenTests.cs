/*
 * Drives the configuration tool's forms as a user would. Each test finds controls by name through
 * the FormTest helper Find, sets their values, clicks buttons with PerformClick, and then reloads
 * the database with Db.Reload to check what was saved. Tests read the texts of shown message boxes
 * from _messageBoxes and set _answer to "Yes" before any action that asks for confirmation. A
 * modal dialog opened by a click is answered by a Windows Forms Timer: its Tick runs inside the
 * dialog's message loop, finds the dialog among Application.OpenForms and fills it in. Private
 * fields, such as menu items and the image manager's shown list, are reached through reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DentalDB.Base.WorkParameters.Model;
using DentalDB.Base.WorkParameters.Model.Materials;
using DentalDB.Base.WorkParameters.Model.Treatment;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;
using DentalDB.DentalObjects.Model.Treatment.Parameters.Dependent;
using WorkParamConfigTool.Utils;
using Xunit;

namespace WorkParamConfigTool.Tests
{
    public class ScreenTests : FormTest
    {
        /// <summary>
        /// Stores one work parameter of each kind. Thickness is ranged from 0 to 2 in steps of 0.1
        /// with default 0.5. Shade is textual with A1 and A2 and default A1. Angle is enumerative
        /// with 10 and 20, and its default is the second value, 20.
        /// </summary>
        private void AddParameters()
        {
            var shade = new TextualParameter { ShortName = "Shade" };
            shade.ParameterList.Add(new ParamTextValue { ShortName = "A1", Parameter = shade });
            shade.ParameterList.Add(new ParamTextValue { ShortName = "A2", Parameter = shade });
            shade.DefaultValue = shade.ParameterList[0];
            var angle = new NumericParameterEnumerative { ShortName = "Angle" };
            angle.Values.Add(new DoubleEnumValue { Value = 10, Keyword = "small" });
            angle.Values.Add(new DoubleEnumValue { Value = 20, Keyword = "big" });
            angle.DefaultValueObject = angle.Values[1];
            Db.Dao.WorkParameterDAO.Save(new NumericParameterRanged { ShortName = "Thickness", MinValue = 0, MaxValue = 2, StepSize = 0.1, DefaultValue = 0.5 });
            Db.Dao.WorkParameterDAO.Save(shade);
            Db.Dao.WorkParameterDAO.Save(angle);
        }

        [Fact]
        public void WorkTypeFormSavesNewWorkTypeWithItsParameters()
        {
            // All three parameters are checked, so each default grid gets one row: Thickness in
            // the numeric grid and Shade in the textual one.
            AddParameters();
            using (var parent = new WorkParamsForm())
            using (var form = Show(new WorkParamsPropertyForm(new ConfigurationData(), new LabControl(), parent, true, Db.Dao)))
            {
                Find<TextBox>(form, "tBWorkSN").Text = "Crown";
                var list = Find<CheckedListBox>(form, "CLBWorkParams");
                for (var i = 0; i < list.Items.Count; i++)
                {
                    list.SetItemChecked(i, true);
                }
                // DoEvents processes the pending messages so the grids are filled before their
                // rows are read.
                Application.DoEvents();
                // The cell values are set directly rather than through an editing control, and 1.2
                // lies on Thickness's 0.1 grid.
                Find<DataGridView>(form, "dgvNumericDefaultValues").Rows[0].Cells[1].Value = 1.2;
                var textual = (DataGridViewComboBoxCell)Find<DataGridView>(form, "dgvTextualDefaultValues").Rows[0].Cells[1];
                textual.Value = textual.Items[1];
                // Saving adds the new work type to the main form passed in as parent, so its list
                // shows it.
                Find<Button>(form, "bSaveWorkType").PerformClick();
                Assert.Single(Find<ListBox>(parent, "lbWorkTypes").Items);
            }

            var crown = Db.Reload().WorkTypeDAO.GetItem("Crown");
            Assert.Equal("Thickness", crown.NumericWorkTypeParameters.Single().Parameter.ShortName);
            Assert.Equal(1.2, crown.NumericWorkTypeParameters.Single().Value);
            Assert.Equal("A2", crown.TextualWorkTypeParameters.Single().Value.ShortName);
            // Angle was not edited in the form, so the stored value is the parameter's default,
            // 20.
            Assert.Equal(20, crown.NumericEnumWorkTypeParameters.Single().Value.Value);
        }

        [Fact]
        public void WorkTypeFormStaysOpenWithoutAShortName()
        {
            AddParameters();
            using (var parent = new WorkParamsForm())
            using (var form = Show(new WorkParamsPropertyForm(new ConfigurationData(), new LabControl(), parent, true, Db.Dao)))
            {
                // Saving with an empty short name shows a message and leaves the form open rather
                // than closing it.
                Find<Button>(form, "bSaveWorkType").PerformClick();
                Assert.True(form.Visible);
            }

            Assert.Equal("Work type short name cannot be empty", _messageBoxes.Single());
            _messageBoxes.Clear();
        }

        [Fact]
        public void WorkParameterFormCreatesTextualParameterWithValuesAndDefault()
        {
            AParameter updated = null;
            // A null parameter opens the form to create a new one.
            using (var form = Show(new UI.WorkParameterProperty(null, Db.Dao)))
            {
                form.WorkParameterUpdated += p => updated = p;
                var editor = Find<UserControl>(form, "workParameterModifierControl");
                Find<TextBox>(editor, "txtShortName").Text = "Shade";
                Find<RadioButton>(editor, "rbTextType").Checked = true;
                Application.DoEvents();
                // Each value is added through New, entering a name and Save. After the loop A2,
                // the last value added, is the current one.
                foreach (var value in new[] { "A1", "A2" })
                {
                    Find<Button>(editor, "bNewValue").PerformClick();
                    Find<TextBox>(editor, "tbValueShortName").Text = value;
                    Find<Button>(editor, "bSaveValue").PerformClick();
                }
                // The default box applies to the current value, so A2 becomes the default, as the
                // reload confirms.
                Find<CheckBox>(editor, "cbIsDefaultValue").Checked = true;
                // Submitting saves the parameter, raises WorkParameterUpdated and hides the form.
                Find<Button>(editor, "bSubmit").PerformClick();
                Assert.False(form.Visible);
            }

            var shade = (TextualParameter)Db.Reload().WorkParameterDAO.GetItem("Shade");
            Assert.Equal(new[] { "A1", "A2" }, shade.ParameterList.Select(v => v.ShortName));
            // After the reload each value still points back to the same parameter object that
            // holds it.
            Assert.Same(shade, shade.ParameterList[1].Parameter);
            Assert.Same(shade.ParameterList[1], shade.DefaultValue);
            Assert.Equal("Shade", updated.ShortName);
        }

        [Fact]
        public void MaterialFormSavesNewMaterialWithPropertyAndValues()
        {
            Db.Dao.MaterialPropertyDAO.Save(new MaterialProperty { ShortName = "Shade" });
            Material updated = null;
            using (var form = Show(new MaterialForm(new ConfigurationData(), new LabControl(), null, null, Db.Dao)))
            {
                form.MaterialUpdated += m => updated = m;
                Find<TextBox>(form, "txtShortName").Text = "Zirconia";
                // bAddOne moves the selected property from the unused list to the used one and
                // makes it the parameter whose values are then entered.
                Find<ListBox>(form, "lbUnusedProperties").SelectedIndex = 0;
                Find<Button>(form, "bAddOne").PerformClick();
                foreach (var value in new[] { "A1", "A2" })
                {
                    Find<Button>(form, "bNewParamValue").PerformClick();
                    Find<TextBox>(form, "tBParamValueShortName").Text = value;
                    Find<Button>(form, "bAddParamValue").PerformClick();
                }
                // The default box applies to the current value, A2, the last one added.
                Find<CheckBox>(form, "checkBoxIsDefaultValue").Checked = true;
                // The compatible materials list is indexed in the same order as
                // MaterialPrototypeHelper.MaterialPrototypes, so ZI's index in that list checks
                // its box.
                Find<CheckedListBox>(form, "clbCompatibleMaterials").SetItemChecked(MaterialPrototypeHelper.MaterialPrototypes.FindIndex(p => p.Id == "ZI"), true);
                var images = Find<ComboBox>(form, "comboBox_usedImages");
                // The generic fallback *Metal is offered in the image list even though no image is
                // stored.
                images.SelectedItem = images.Items.Cast<MaterialImage>().Single(i => i.Name == "*Metal");
                Find<Button>(form, "bSubmit").PerformClick();
            }

            Assert.Equal("Zirconia", updated.ShortName);
            var zirconia = Db.Reload().MaterialDAO.GetItem("Zirconia");
            var parameter = zirconia.MaterialParameters.Single();
            Assert.Equal("Shade", parameter.MaterialProperty.ShortName);
            Assert.Equal(new[] { "A1", "A2" }, parameter.Values.Select(v => v.ShortName));
            Assert.Equal("A2", parameter.DefaultValue.ShortName);
            Assert.Equal(new[] { "ZI" }, zirconia.CompatibleMaterialIds);
            Assert.Equal("*Metal", zirconia.ImageName);
        }

        [Fact]
        public void MaterialCopierCopiesMaterialAndItsWorkDefinitions()
        {
            // Zr has one Shade parameter with value A1. Crown uses Zr; Inlay does not use any
            // material.
            var property = new MaterialProperty { ShortName = "Shade" };
            Db.Dao.MaterialPropertyDAO.Save(property);
            var source = new Material { ShortName = "Zr" };
            var parameter = new MaterialParameter { MaterialProperty = property };
            parameter.Values.Add(new TextualMaterialParameterValue { ShortName = "A1", Category = Category.DefaultCategory });
            source.MaterialParameters.Add(parameter);
            Db.Dao.MaterialDAO.Save(source);
            var crown = new WorkType { ShortName = "Crown" };
            crown.UsedMaterials.Add(new WorkDefinition { Material = source });
            Db.Dao.WorkTypeDAO.Save(crown);
            Db.Dao.WorkTypeDAO.Save(new WorkType { ShortName = "Inlay" });

            string error = null;
            // The copier returns true on success and leaves the error text unset.
            Assert.True(MaterialCopier.DoCopy("Zr", "Zr2", ref error, Db.Dao));

            var dao = Db.Reload();
            var copy = dao.MaterialDAO.GetItem("Zr2");
            Assert.Equal("A1", copy.MaterialParameters.Single().Values.Single().ShortName);
            // The copy's parameter is a separate object from the source's, and its value list is
            // copied too.
            Assert.NotSame(dao.MaterialDAO.GetItem("Zr").MaterialParameters[0], copy.MaterialParameters[0]);
            var definitions = dao.WorkTypeDAO.GetItem("Crown").UsedMaterials;
            // Crown gets a new work definition for Zr2 after the one for Zr, and the reloaded
            // definition refers to the same stored material object. Inlay, which had no definition
            // for Zr, gets none.
            Assert.Equal(new[] { "Zr", "Zr2" }, definitions.Select(d => d.Material.ShortName));
            Assert.Same(copy, definitions[1].Material);
            Assert.Empty(dao.WorkTypeDAO.GetItem("Inlay").UsedMaterials);
        }

        [Fact]
        public void MaterialImagesManagerSavesAddedAndDeletesRemovedImages()
        {
            // Both files are copies of the generic Metal.png. Only old.png is stored before the
            // manager opens.
            var generic = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GenericMaterialImages", "Metal.png");
            var oldFile = Path.Combine(Db.Dir, "old.png");
            var newFile = Path.Combine(Db.Dir, "new.png");
            File.Copy(generic, oldFile);
            File.Copy(generic, newFile);
            Db.Dao.MaterialImageDAO.Save(new MaterialImage(oldFile, true));
            IList<MaterialImage> deleted = null;
            using (var form = Show(new MaterialImagesManager(new BindingList<MaterialImage>(Db.Dao.MaterialImageDAO.GetItems()), Db.Dao, false)))
            {
                // MaterialUpdated reports the images removed from the store when Ok is clicked.
                form.MaterialUpdated += (materials, images) => deleted = images;
                // Deleting the only custom image, old.png, needs no confirmation here, since
                // _answer is not set.
                Find<ListBox>(form, "listBox_materialImagesCustom").SelectedIndex = 0;
                Find<Button>(form, "buttonDelete").PerformClick();
                // Adding goes through a file dialog; its result is put into the shown list.
                var shown = (IList<MaterialImage>)typeof(MaterialImagesManager)
                    .GetField("_showedList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // new.png is added to the shown list directly instead of through the dialog.
                shown.Add(new MaterialImage(newFile, true));
                // Ok stores the added image with its file's bytes as Base64 and removes old.png
                // from the store.
                Find<Button>(form, "buttonOk").PerformClick();
            }

            var stored = Db.Reload().MaterialImageDAO.GetItems().Single();
            Assert.Equal("new.png", stored.Name);
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(newFile)), stored.Base64Content);
            Assert.Equal("old.png", deleted.Single().Name);
        }

        [Fact]
        public void MaterialImagesManagerKeepsAnImageDeletedAndAddedAgain()
        {
            // zircon.png is stored and used by the material ZirconA, so deleting it asks for
            // confirmation.
            var file = Path.Combine(Db.Dir, "zircon.png");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GenericMaterialImages", "Ceramic.png"), file);
            Db.Dao.MaterialImageDAO.Save(new MaterialImage(file, true));
            Db.Dao.MaterialDAO.Save(new Material { ShortName = "ZirconA", ImageName = "zircon.png" });
            IList<Material> affected = null;
            using (var dialog = new Timer { Interval = 100 })
            using (var form = Show(new MaterialImagesManager(new BindingList<MaterialImage>(Db.Dao.MaterialImageDAO.GetItems()), Db.Dao, false)))
            {
                form.MaterialUpdated += (materials, images) => affected = materials;
                Find<ListBox>(form, "listBox_materialImagesCustom").SelectedIndex = 0;
                _answer = "Yes";
                Find<Button>(form, "buttonDelete").PerformClick();
                // The same file is picked again in the file dialog. Mono opens it in the folder it
                // last showed and fails when that folder is gone, so the test's own folder is set.
                typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue")
                    .Invoke(null, new object[] { "FileDialog", "LastFolder", AppDomain.CurrentDomain.BaseDirectory });
                // Tick keeps firing until the file dialog is open, then stops itself so the dialog
                // is answered only once.
                dialog.Tick += (s, e) =>
                {
                    var files = Application.OpenForms.Cast<Form>().SingleOrDefault(f => f.GetType().Name == "DialogForm");
                    if (files == null) { return; }
                    dialog.Stop();
                    // The editable combo box is the dialog's file name entry. The full path of the
                    // same file is typed there and the dialog is accepted.
                    files.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    ((Button)files.AcceptButton).PerformClick();
                };
                dialog.Start();
                // The click returns only after the dialog closes, so the image is back in the list
                // before Ok.
                Find<Button>(form, "buttonAdd").PerformClick();
                Find<Button>(form, "buttonOk").PerformClick();
            }

            // Since the same image was added again, no material loses its image and it stays in
            // the store.
            Assert.Empty(affected);
            Assert.NotNull(Db.Reload().MaterialImageDAO.GetItem("zircon.png"));
        }

        [Fact]
        public void MaterialImagesManagerDrawsItsEmptyListWhenFocused()
        {
            // Opens the manager with an empty list.
            using (var form = Show(new MaterialImagesManager(new BindingList<MaterialImage>(), Db.Dao, false)))
            {
                var list = Find<ListBox>(form, "listBox_materialImagesCustom");
                using (var graphics = list.CreateGraphics())
                {
                    // What Windows raises when an empty owner-drawn list gets the focus.
                    typeof(ListBox).GetMethod("OnDrawItem", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(list, new object[] { new DrawItemEventArgs(graphics, list.Font, list.ClientRectangle, -1, DrawItemState.Focus) });
                }
            }
        }

        [Fact]
        public void MaterialPropertiesFormSavesNewProperty()
        {
            using (var form = Show(new UI.MaterialAdministration.MaterialPropertiesForm(Db.Dao)))
            {
                // Saving the property adds it as the grid's only row.
                Find<TextBox>(form, "tbMatPropertyShortName").Text = "Shade";
                Find<Button>(form, "bSave").PerformClick();
                Assert.Single(Find<DataGridView>(form, "dgvMaterialProperties").Rows.Cast<DataGridViewRow>());
            }

            Assert.NotNull(Db.Reload().MaterialPropertyDAO.GetItem("Shade"));
        }

        // Values and defaults are not driven: under Mono the form's row-selection handler never
        // runs (StateChanged carries the whole row state), so the value grid stays unbound.
        [Fact]
        public void TreatmentParamsFormSavesNewParameterWithValue()
        {
            using (var form = Show(new UI.TreatmentParameterAdministration.TreatmentParamsForm(Db.Dao)))
            {
                // Saving the parameter adds it as the grid's only row.
                Find<TextBox>(form, "tBParamShortName").Text = "Occlusion";
                Find<Button>(form, "bSaveParam").PerformClick();
                Assert.Single(Find<DataGridView>(form, "dgvTreatmentParameters").Rows.Cast<DataGridViewRow>());
                // The value is added to the parameter just saved, which is still the one being
                // edited.
                Find<Button>(form, "bNewParamValue").PerformClick();
                Find<TextBox>(form, "tBParamValueShortName").Text = "Left";
                Find<Button>(form, "bSaveParamValue").PerformClick();
            }

            var saved = Db.Reload().TreatmentParameterDAO.GetItem("Occlusion");
            Assert.Equal("Left", saved.ParameterValueList.Single().ShortName);
        }

        [Fact]
        public void CustomInfoFieldsFormSavesNewField()
        {
            // This form gets no data access object from the test.
            using (var form = Show(new UI.CustomInfoFieldAdministration.CustomInfoFieldsForm()))
            {
                Find<TextBox>(form, "tbShortName").Text = "Doctor";
                Find<CheckBox>(form, "cbIsRequired").Checked = true;
                Find<CheckBox>(form, "cbKeepHistory").Checked = true;
                // NumericUpDown holds a decimal, while the field stores the size as an unsigned
                // integer, as the 3u below shows.
                Find<NumericUpDown>(form, "nudHistorySize").Value = 3;
                Find<Button>(form, "bSave").PerformClick();
            }

            var field = Db.Reload().JobCustomInfoFieldDAO.GetItem("Doctor");
            Assert.True(field.IsRequired && field.KeepHistory);
            Assert.Equal(3u, field.HistorySize);
        }

        [Fact]
        public void CustomInfoFieldsFormSavesTheRowSelectedAfterADelete()
        {
            // Three fields are stored in the order Doctor, Patient, Lab.
            foreach (var name in new[] { "Doctor", "Patient", "Lab" })
            {
                Db.Dao.JobCustomInfoFieldDAO.Save(new JobCustomInfoField { ShortName = name });
            }
            using (var form = Show(new UI.CustomInfoFieldAdministration.CustomInfoFieldsForm()))
            {
                var grid = Find<DataGridView>(form, "dgvCustomInfoFields");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // Deleting Doctor, the first row, moves the selection to Patient, and its fields
                // fill the editors.
                Find<Button>(form, "bDelete").PerformClick();
                Assert.Equal("Patient", Find<TextBox>(form, "tbShortName").Text);
                Find<CheckBox>(form, "cbIsRequired").Checked = true;
                // The save goes to Patient, the row selected after the delete. Lab keeps
                // IsRequired false, and the order of the others is kept.
                Find<Button>(form, "bSave").PerformClick();
            }

            var fields = Db.Reload().JobCustomInfoFieldDAO.GetItems();
            Assert.Equal(new[] { "Patient", "Lab" }, fields.Select(f => f.ShortName));
            Assert.Equal(new[] { true, false }, fields.Select(f => f.IsRequired));
        }

        [Fact]
        public void MaterialListLayoutFormReplacesTheStoredLayout()
        {
            // The stored layout has 2 columns, which the form shows when it opens.
            Db.Dao.MaterialListLayoutDAO.Save(new MaterialListLayout { Columns = 2 });
            using (var form = Show(new UI.MaterialAdministration.MaterialListLayoutForm(Db.Dao)))
            {
                var columns = Find<NumericUpDown>(form, "numericUpDownColumns");
                Assert.Equal(2, columns.Value);
                columns.Value = 6;
                Find<NumericUpDown>(form, "numericUpDownRowHeight").Value = 150;
                Find<CheckBox>(form, "chkShowMaterialName").Checked = false;
                // OK replaces the stored layout instead of adding one: exactly one layout remains,
                // holding the new values.
                Find<Button>(form, "bOK").PerformClick();
            }

            var layout = Db.Reload().MaterialListLayoutDAO.GetItems().Single();
            Assert.Equal(6u, layout.Columns);
            Assert.Equal(150u, layout.RowHeight);
            Assert.False(layout.ShowMaterialName);
        }

        [Fact]
        public void MainWindowListsWorkTypesAndMaterials()
        {
            // Inlay is saved before Crown, yet the list shows Crown first, so it is ordered by
            // short name rather than by save order.
            Db.Dao.WorkTypeDAO.Save(new WorkType { ShortName = "Inlay" });
            Db.Dao.WorkTypeDAO.Save(new WorkType { ShortName = "Crown" });
            Db.Dao.MaterialDAO.Save(new Material { ShortName = "Zr" });
            using (var form = Show(new WorkParamsForm()))
            {
                var workTypes = Find<ListBox>(form, "lbWorkTypes");
                Assert.Equal(new[] { "Crown", "Inlay" }, workTypes.Items.Cast<WorkType>().Select(w => w.ShortName));
                Assert.Equal("Zr", Find<ListBox>(form, "lbMaterials").Items.Cast<Material>().Single().ShortName);
            }
        }

        [Fact]
        public void WorkTypeFormSavesTextualValuePickedInTheDropDown()
        {
            AddParameters();
            using (var parent = new WorkParamsForm())
            using (var form = Show(new WorkParamsPropertyForm(new ConfigurationData(), new LabControl(), parent, true, Db.Dao)))
            {
                Find<TextBox>(form, "tBWorkSN").Text = "Crown";
                var list = Find<CheckedListBox>(form, "CLBWorkParams");
                // Only the textual parameter is checked, found by its type rather than its
                // position, so the textual grid gets one row, Shade's.
                list.SetItemChecked(list.Items.Cast<AParameter>().ToList().FindIndex(p => p is TextualParameter), true);
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "dgvTextualDefaultValues");
                // Picked through the drop-down, which under Mono commits the entry's text.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // BeginEdit opens the combo box editor, whose selection is then changed as a user
                // pick would change it.
                grid.BeginEdit(false);
                ((ComboBox)grid.EditingControl).SelectedIndex = 1;
                grid.EndEdit();
                Find<Button>(form, "bSaveWorkType").PerformClick();
            }

            Assert.Equal("A2", Db.Reload().WorkTypeDAO.GetItem("Crown").TextualWorkTypeParameters.Single().Value.ShortName);
        }

        [Fact]
        public void WorkParameterFormListsDependentParameterAddedToNewTextualParameter()
        {
            // Opens the form for a new parameter, with no short name, and makes it textual.
            using (var form = Show(new UI.WorkParameterProperty(null, Db.Dao)))
            using (var answer = new Timer { Interval = 100 })
            {
                var editor = Find<UserControl>(form, "workParameterModifierControl");
                Find<RadioButton>(editor, "rbTextType").Checked = true;
                // Answers the short-name prompt that Add opens.
                answer.Tick += (s, e) =>
                {
                    // LastOrDefault takes the newest form with the prompt's title. Until the
                    // prompt is open, the handler returns and waits for the next Tick.
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == "Create dependent parameter");
                    if (box == null) return;
                    // The prompt has one text box, the short name, which is filled in before the
                    // prompt is accepted.
                    box.Controls.OfType<TextBox>().Single().Text = "Preparation";
                    box.AcceptButton.PerformClick();
                };
                answer.Start();
                ((ToolStripMenuItem)editor.GetType().GetField("cmsDependentParams_add", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor)).PerformClick();
                // The new dependent parameter is listed even though the textual parameter itself
                // has not been saved yet.
                Assert.Equal("Preparation", Find<ListBox>(editor, "lbDependentParams").Items.Cast<DependentTextualParameter>().Single().ShortName);
            }
        }

        /// <summary>
        /// Stores a textual treatment parameter with A1, A2 and B2. Its single-jaw default is A1
        /// and its both-jaws default is B2.
        /// </summary>
        private void AddTreatmentParameter(string name)
        {
            var param = new TextualTreatmentParameter { ShortName = name };
            foreach (var value in new[] { "A1", "A2", "B2" })
            {
                param.ParameterValueList.Add(new TextualTreatmentParameterValue { ShortName = value, Parameter = param });
            }
            param.DefaultValue = param.ParameterValueList[0];
            param.DefaultValueOnBothJaws = param.ParameterValueList[2];
            Db.Dao.TreatmentParameterDAO.Save(param);
        }

        [Fact]
        public void TreatmentParamsFormKeepsDefaultsWhenShownAndAnotherParameterSelected()
        {
            AddTreatmentParameter("Shade");
            AddTreatmentParameter("Gloss");
            using (var form = Show(new UI.TreatmentParameterAdministration.TreatmentParamsForm(Db.Dao)))
            {
                // Selects the second parameter's row, and DoEvents lets its selection handlers run
                // while the form is shown.
                var parameters = Find<DataGridView>(form, "dgvTreatmentParameters");
                parameters.CurrentCell = parameters.Rows[1].Cells[0];
                Application.DoEvents();
            }

            // The null-conditional turns a cleared default into an empty part before or after the
            // slash instead of throwing.
            var defaults = Db.Reload().TreatmentParameterDAO.GetItems().Select(p => p.DefaultValue?.ShortName + "/" + p.DefaultValueOnBothJaws?.ShortName);
            // Showing the form and switching the selection left both parameters' stored defaults
            // as they were.
            Assert.Equal(new[] { "A1/B2", "A1/B2" }, defaults);
        }

        [Fact]
        public void TreatmentParamsFormSavesDisabledOnSingleJawWhenTheBoxIsClicked()
        {
            AddTreatmentParameter("Shade");
            using (var form = Show(new UI.TreatmentParameterAdministration.TreatmentParamsForm(Db.Dao)))
            {
                var values = Find<DataGridView>(form, "dgvParamValues");
                // Selects the box in column 2 of the second value's row, A2.
                values.CurrentCell = values.Rows[1].Cells[2];
                // What a click on the box's content (or Space) raises.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(values, new object[] { new DataGridViewCellEventArgs(2, 1) });
                // The store is read while the form is still open, so the click alone saves the
                // flag, without any save button.
                Assert.True(Db.Reload().TreatmentParameterDAO.GetItem("Shade").ParameterValueList[1].DisabledOnSingleJaw);
            }
        }

        [Fact]
        public void TreatmentParamsFormDropsTheDefaultsOfADeletedValue()
        {
            AddTreatmentParameter("Shade");
            var shade = Db.Dao.TreatmentParameterDAO.GetItem("Shade");
            // Both defaults are set to A1, the first value, which is then deleted after
            // confirmation.
            shade.DefaultValueOnBothJaws = shade.DefaultValue;
            Db.Dao.TreatmentParameterDAO.Save(shade);
            using (var form = Show(new UI.TreatmentParameterAdministration.TreatmentParamsForm(Db.Dao)))
            {
                _answer = "Yes";
                Find<Button>(form, "bDeleteParamValue").PerformClick();
                foreach (var name in new[] { "cbDefaultForSingleJaw", "cbDefaultValueBothJaws" })
                {
                    var combo = Find<ComboBox>(form, name);
                    // Each default combo box still offers A2 and B2 after its first entry and has
                    // index 0 selected. The reload shows that this means no default.
                    Assert.Equal(new[] { "A2", "B2" }, combo.Items.Cast<TextualTreatmentParameterValue>().Skip(1).Select(v => v.ShortName));
                    Assert.Equal(0, combo.SelectedIndex);
                }
            }

            var saved = Db.Reload().TreatmentParameterDAO.GetItem("Shade");
            Assert.Null(saved.DefaultValue);
            Assert.Null(saved.DefaultValueOnBothJaws);
        }

        [Fact]
        public void MaterialFormStaysOpenAfterImagesManagerOkAndSavesTheAddedImage()
        {
            var file = Path.Combine(Db.Dir, "zircon.png");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GenericMaterialImages", "Ceramic.png"), file);
            Db.Dao.MaterialDAO.Save(new Material { ShortName = "ZirconA" });
            // The material is stored without an image name.
            using (var timer = new Timer { Interval = 100 })
            using (var form = Show(new MaterialForm(new ConfigurationData(), new LabControl(), null, Db.Dao.MaterialDAO.GetItem("ZirconA"), Db.Dao)))
            {
                // The manager is modal: once it is open, the file dialog's result is put into its
                // shown list and Ok is clicked.
                timer.Tick += (s, e) =>
                {
                    // Waits until the modal manager is open. Until then the handler returns and
                    // leaves the timer running.
                    var manager = Application.OpenForms.OfType<MaterialImagesManager>().SingleOrDefault();
                    if (manager == null) { return; }
                    timer.Stop();
                    ((IList<MaterialImage>)typeof(MaterialImagesManager)
                        .GetField("_showedList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager)).Add(new MaterialImage(file, true));
                    Find<Button>(manager, "buttonOk").PerformClick();
                };
                timer.Start();
                // This click returns only after the manager's Ok, and the material form is then
                // still open for the next steps.
                Find<Button>(form, "bManageImages").PerformClick();
                var images = Find<ComboBox>(form, "comboBox_usedImages");
                // The image added in the manager is offered in the material form's list and can be
                // picked there.
                images.SelectedItem = images.Items.Cast<MaterialImage>().Single(i => i.Name == "zircon.png");
                // Submitting stores the image chosen for the material and closes the form. The
                // image itself was stored by the manager's Ok.
                Find<Button>(form, "bSubmit").PerformClick();
                Assert.False(form.Visible);
            }

            var dao = Db.Reload();
            Assert.Equal("zircon.png", dao.MaterialDAO.GetItem("ZirconA").ImageName);
            Assert.NotNull(dao.MaterialImageDAO.GetItem("zircon.png"));
        }

        /// <summary>
        /// Adds each value in turn through New, entering a name and Add. The current parameter
        /// value ends up being the last one added.
        /// </summary>
        private static void AddValues(MaterialForm form, params string[] values)
        {
            foreach (var value in values)
            {
                Find<Button>(form, "bNewParamValue").PerformClick();
                Find<TextBox>(form, "tBParamValueShortName").Text = value;
                Find<Button>(form, "bAddParamValue").PerformClick();
            }
        }

        [Fact]
        public void MaterialFormRefusesAValueNameTwiceInOneParameterOnly()
        {
            Db.Dao.MaterialPropertyDAO.Save(new MaterialProperty { ShortName = "Shade" });
            // Each of two new materials adds A1 to its own Shade parameter and then tries A1
            // again.
            foreach (var name in new[] { "ZirconA", "GlassB" })
            {
                using (var form = Show(new MaterialForm(new ConfigurationData(), new LabControl(), null, null, Db.Dao)))
                {
                    Find<TextBox>(form, "txtShortName").Text = name;
                    Find<ListBox>(form, "lbUnusedProperties").SelectedIndex = 0;
                    Find<Button>(form, "bAddOne").PerformClick();
                    AddValues(form, "A1");
                    // The default box is checked right after the first A1, so that value becomes
                    // the default.
                    Find<CheckBox>(form, "checkBoxIsDefaultValue").Checked = true;
                    AddValues(form, "A1");
                    Find<Button>(form, "bSubmit").PerformClick();
                }
                // Only the second A1 within the same parameter is refused, with this message each
                // time.
                Assert.Equal("Short name 'A1' is already in use. Please choose another short name", _messageBoxes.Single());
                _messageBoxes.Clear();
            }

            // Both materials are saved, each with its single A1, so the same value name is allowed
            // in another material's parameter.
            Assert.All(Db.Reload().MaterialDAO.GetItems(), m => Assert.Equal("A1", m.MaterialParameters.Single().Values.Single().ShortName));
        }

        [Fact]
        public void MaterialFormAddsAValueToASavedNewMaterial()
        {
            Db.Dao.MaterialPropertyDAO.Save(new MaterialProperty { ShortName = "Shade" });
            using (var form = Show(new MaterialForm(new ConfigurationData(), new LabControl(), null, null, Db.Dao)))
            {
                Find<TextBox>(form, "txtShortName").Text = "GlassB";
                Find<ListBox>(form, "lbUnusedProperties").SelectedIndex = 0;
                Find<Button>(form, "bAddOne").PerformClick();
                AddValues(form, "B1");
                Find<CheckBox>(form, "checkBoxIsDefaultValue").Checked = true;
                Find<Button>(form, "bSubmit").PerformClick();
            }
            // The material saved above is reopened from the store for a second edit.
            using (var form = Show(new MaterialForm(new ConfigurationData(), new LabControl(), null, Db.Dao.MaterialDAO.GetItem("GlassB"), Db.Dao)))
            {
                AddValues(form, "B2");
                Find<Button>(form, "bSubmit").PerformClick();
            }

            var parameter = Db.Reload().MaterialDAO.GetItem("GlassB").MaterialParameters.Single();
            Assert.Equal(new[] { "B1", "B2" }, parameter.Values.Select(v => v.ShortName));
            // Adding B2 leaves the stored default at B1.
            Assert.Equal("B1", parameter.DefaultValue.ShortName);
        }

        private static void AddCategory(MaterialForm form, string name)
        {
            Find<Button>(form, "bNewCategory").PerformClick();
            Find<TextBox>(form, "tBCategoryShortName").Text = name;
            Find<Button>(form, "bAddCategory").PerformClick();
        }

        [Fact]
        public void MaterialFormKeepsANewMaterialsCategoryAndDeletesAValueNotDefault()
        {
            Db.Dao.MaterialPropertyDAO.Save(new MaterialProperty { ShortName = "Gloss" });
            Db.Dao.MaterialPropertyDAO.Save(new MaterialProperty { ShortName = "Shade" });
            using (var form = Show(new MaterialForm(new ConfigurationData(), new LabControl(), null, null, Db.Dao)))
            {
                Find<TextBox>(form, "txtShortName").Text = "GlassB";
                var unused = Find<ListBox>(form, "lbUnusedProperties");
                var used = Find<ListBox>(form, "lbUsedProperties");
                // Shade is picked by name because Gloss and Shade are both offered in the unused
                // list.
                unused.SelectedItem = unused.Items.Cast<MaterialProperty>().Single(p => p.ShortName == "Shade");
                Find<Button>(form, "bAddOne").PerformClick();
                AddCategory(form, "Matt");
                AddValues(form, "A1");
                // A1 is not the default yet, so its deletion only needs the confirmation answered
                // here.
                _answer = "Yes";
                Find<Button>(form, "bDeleteParamValue").PerformClick();
                _answer = null;
                AddValues(form, "A2");
                Find<CheckBox>(form, "checkBoxIsDefaultValue").Checked = true;
                // Gloss is edited, then Shade again.
                unused.SelectedIndex = 0;
                Find<Button>(form, "bAddOne").PerformClick();
                AddValues(form, "G1");
                Find<CheckBox>(form, "checkBoxIsDefaultValue").Checked = true;
                // Selecting Shade again reloads its editors; the category Matt made earlier must
                // still be listed.
                used.SelectedItem = used.Items.Cast<MaterialProperty>().Single(p => p.ShortName == "Shade");
                Assert.Contains("Matt", Find<DataGridView>(form, "dgvAvaliableCategories").Rows.Cast<DataGridViewRow>().Select(r => ((Category)r.DataBoundItem).ShortName));
                Find<Button>(form, "bSubmit").PerformClick();
            }

            // Shade is stored with only A2, after A1 was deleted, and keeps the category Matt.
            var shade = Db.Reload().MaterialDAO.GetItem("GlassB").MaterialParameters.Single(p => p.MaterialProperty.ShortName == "Shade");
            Assert.Equal("A2", shade.Values.Single().ShortName);
            Assert.Contains(shade.CategoryList, c => c.ShortName == "Matt");
        }

        [Fact]
        public void MaterialFormAddsAPropertyToASavedMaterialAsTheParameterItsCategoriesPointTo()
        {
            Db.Dao.MaterialPropertyDAO.Save(new MaterialProperty { ShortName = "Shade" });
            Db.Dao.MaterialDAO.Save(new Material { ShortName = "ZirconA" });
            using (var form = Show(new MaterialForm(new ConfigurationData(), new LabControl(), null, Db.Dao.MaterialDAO.GetItem("ZirconA"), Db.Dao)))
            {
                Find<ListBox>(form, "lbUnusedProperties").SelectedIndex = 0;
                Find<Button>(form, "bAddOne").PerformClick();
                AddCategory(form, "Matt");
                Find<Button>(form, "bNewParamValue").PerformClick();
                Find<TextBox>(form, "tBParamValueShortName").Text = "A1";
                var categories = Find<ComboBox>(form, "cbCategoriesForValue");
                // A1 is assigned the new category Matt before it is added.
                categories.SelectedItem = categories.Items.Cast<Category>().Single(c => c.ShortName == "Matt");
                Find<Button>(form, "bAddParamValue").PerformClick();
                Find<CheckBox>(form, "checkBoxIsDefaultValue").Checked = true;
                Find<Button>(form, "bSubmit").PerformClick();
            }

            var parameter = Db.Reload().MaterialDAO.GetItem("ZirconA").MaterialParameters.Single();
            // After the reload the value's category points to the same parameter object the
            // material holds, not to a separate copy.
            Assert.Same(parameter, parameter.Values.Single().Category.Parameter);
        }

        [Fact]
        public void WorkTypeFormClearsMaterialDependentDefaultsAfterConfirmation()
        {
            AddParameters();
            var shade = (TextualParameter)Db.Dao.WorkParameterDAO.GetItem("Shade");
            var zr = new Material { ShortName = "Zr" };
            Db.Dao.MaterialDAO.Save(zr);
            var crown = new WorkType { ShortName = "Crown" };
            // Crown sets Shade to A1 itself, and its Zr work definition overrides it with A2.
            crown.TextualWorkTypeParameters.Add(new TextualWorkTypeParameter { Parameter = shade, Value = shade.ParameterList[0] });
            var definition = new WorkDefinition { Material = zr };
            definition.TextualWorkTypeParameters.Add(new TextualWorkTypeParameter { Parameter = shade, Value = shade.ParameterList[1] });
            crown.UsedMaterials.Add(definition);
            Db.Dao.WorkTypeDAO.Save(crown);
            using (var parent = new WorkParamsForm())
            {
                // Crown is selected in the main form's list, and the form is opened with false
                // instead of the true used for new work types. The later reads of Crown show that
                // this form edits the selected work type.
                Find<ListBox>(parent, "lbWorkTypes").SelectedIndex = 0;
                using (var form = Show(new WorkParamsPropertyForm(new ConfigurationData(), new LabControl(), parent, false, Db.Dao)))
                {
                    _answer = "Yes";
                    // Once confirmed, the material-specific values are removed and stored at once:
                    // the form is closed without any save.
                    Find<Button>(form, "bRemoveMaterialSpecificValues").PerformClick();
                }
            }

            var stored = Db.Reload().WorkTypeDAO;
            // Every work definition of Crown is gone. Its own A1 remains, and A2 is no longer used
            // by any definition.
            Assert.Empty(stored.GetItem("Crown").UsedMaterials);
            Assert.Equal("A1", stored.GetItem("Crown").TextualWorkTypeParameters.Single().Value.ShortName);
            IList<WorkDefinition> users = new List<WorkDefinition>();
            Assert.False(stored.IsTextualParameterValueInUseByWorkDefinition(shade.ParameterList[1], ref users));
        }

        [Fact]
        public void WorkParameterFormOpensTextualParameterAndChangesItsDefault()
        {
            AddParameters();
            using (var form = Show(new UI.WorkParameterProperty(Db.Dao.WorkParameterDAO.GetItem("Shade"), Db.Dao)))
            {
                var editor = Find<UserControl>(form, "workParameterModifierControl");
                var values = Find<DataGridView>(editor, "dgvAvalValues");
                // Selects A2's row, and DoEvents lets the selection load it into the editors
                // before the default box is checked.
                values.CurrentCell = values.Rows[1].Cells[0];
                Application.DoEvents();
                Find<CheckBox>(editor, "cbIsDefaultValue").Checked = true;
                Find<Button>(editor, "bSubmit").PerformClick();
            }

            var shade = (TextualParameter)Db.Reload().WorkParameterDAO.GetItem("Shade");
            Assert.Equal("A2", shade.DefaultValue.ShortName);
        }

        [Fact]
        public void WorkParameterFormStaysOpenWhenAnEditIsNotSaved()
        {
            AddParameters();
            // Finish has two values and no default.
            var finish = new TextualParameter { ShortName = "Finish" };
            foreach (var value in new[] { "Matt", "Shiny" })
            {
                finish.ParameterList.Add(new ParamTextValue { ShortName = value, Parameter = finish });
            }
            Db.Dao.WorkParameterDAO.Save(finish);
            AParameter updated = null;
            // A copy of the stored parameter, which the store refuses as a second one of its name.
            using (var form = Show(new UI.WorkParameterProperty(Db.Reload().WorkParameterDAO.GetItem("Thickness"), Db.Dao)))
            {
                // Submitting is refused with a message about the existing name, and the form stays
                // open.
                form.WorkParameterUpdated += p => updated = p;
                Find<Button>(form, "bSubmit").PerformClick();
                Assert.True(form.Visible);
            }
            using (var form = Show(new UI.WorkParameterProperty(finish, Db.Dao)))
            {
                form.WorkParameterUpdated += p => updated = p;
                var values = Find<DataGridView>(form, "dgvAvalValues");
                _answer = "Yes";
                // Deletes the first row, confirming each time, until no value is left.
                while (values.Rows.Count > 0)
                {
                    values.CurrentCell = values.Rows[0].Cells[0];
                    Application.DoEvents();
                    Find<Button>(form, "bDeleteValue").PerformClick();
                }
                _answer = null;
                // Submitting without values shows the second message and also keeps the form open.
                Find<Button>(form, "bSubmit").PerformClick();
                Assert.True(form.Visible);
            }

            // Neither refused submit raised WorkParameterUpdated, and the two messages appear in
            // the order of the attempts.
            Assert.Null(updated);
            Assert.Equal(new[] { "A work parameter with the short name \"Thickness\" already exists. Please choose another short name.",
                "at least one value must be specified" }, _messageBoxes);
            _messageBoxes.Clear();
        }

        /// <summary>
        /// Clicks a context menu item that the editor holds in a private field, because menu items
        /// are not controls that Find can reach.
        /// </summary>
        private static void ClickMenu(Control editor, string item)
        {
            ((ToolStripMenuItem)editor.GetType().GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor)).PerformClick();
        }

        [Fact]
        public void WorkParameterFormKeepsDependentTreeEditsWhenTheTreeIsRebuilt()
        {
            AddParameters();
            // Shade's A1 gets two dependent parameters. Tone has Light and Dark, and Depth hangs
            // under Light with Deep. Gloss has Matt.
            var shade = (TextualParameter)Db.Dao.WorkParameterDAO.GetItem("Shade");
            var tone = new DependentTextualParameter { ShortName = "Tone" };
            var light = new DependentParamTextValue { ShortName = "Light" };
            tone.AddDependentValue(light, shade.ParameterList[0]);
            tone.AddDependentValue(new DependentParamTextValue { ShortName = "Dark" }, shade.ParameterList[0]);
            var depth = new DependentTextualParameter { ShortName = "Depth", ParentDependent = tone };
            depth.AddDependentValue(new DependentParamTextValue { ShortName = "Deep" }, light);
            light.ValueGroup.AddDependentParameter(depth);
            var gloss = new DependentTextualParameter { ShortName = "Gloss" };
            gloss.AddDependentValue(new DependentParamTextValue { ShortName = "Matt" }, shade.ParameterList[0]);
            shade.DependentParameterList = new[] { tone, gloss };
            Db.Dao.WorkParameterDAO.Save(shade);
            // One answer for each prompt, in the order the prompts open: three value additions,
            // then one new parameter.
            var answers = new Queue<string>(new[] { "Light", "Pale", "Pale", "Preparation" });
            using (var form = Show(new UI.WorkParameterProperty(shade, Db.Dao)))
            using (var answer = new Timer { Interval = 100 })
            {
                // Answers the short-name prompts that the menus open.
                answer.Tick += (s, e) =>
                {
                    // Matches any open prompt whose title starts with this text. The handler
                    // returns until one is open and then answers it with the next queued name.
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text.StartsWith("Create dependent parameter"));
                    if (box == null) return;
                    box.Controls.OfType<TextBox>().Single().Text = answers.Dequeue();
                    box.AcceptButton.PerformClick();
                };
                answer.Start();
                var editor = Find<UserControl>(form, "workParameterModifierControl");
                // The node for A1 under the first root node. This same reference is used for every
                // later selection and assertion, so it must stay in the tree through all the
                // edits.
                var a1 = Find<TreeView>(editor, "tvParamValuesView").Nodes[0].Nodes[0];
                a1.TreeView.SelectedNode = a1.Nodes[0];
                // Adds a value to Tone three times, answered Light, Pale and Pale.
                for (var i = 0; i < 3; i++)
                {
                    ClickMenu(editor, "cmsValueDependentParamAdministration_addValue");
                }
                // Light already exists, and the second Pale repeats the first, so two of the three
                // additions are refused with this message. Only Pale is added.
                Assert.Equal(2, _messageBoxes.Count(m => m == "dependent parameter value with such short name already exists."));
                _messageBoxes.Clear();
                _answer = "Yes";
                // The node three levels below A1, removed after confirmation. The stored result
                // shows that this removes Depth from Light's group.
                a1.TreeView.SelectedNode = a1.Nodes[0].Nodes[0].Nodes[0];
                ClickMenu(editor, "cmsValueDependentParamAdministration_remove");
                Find<ListBox>(editor, "lbDependentParams").SelectedItem = gloss;
                // Gloss is removed from the list, and then the new parameter Preparation is added.
                ClickMenu(editor, "cmsDependentParams_remove");
                ClickMenu(editor, "cmsDependentParams_add");
                a1.TreeView.SelectedNode = a1.Nodes[0];
                // Hides Tone, which the reload shows as HiddenFromUser.
                ClickMenu(editor, "cmsValueDependentParamAdministration_showhide");
                // Only Tone's node remains under A1, and nothing is left under the node that held
                // Depth.
                Assert.Equal("Tone", a1.Nodes.Cast<TreeNode>().Single().Text);
                Assert.Empty(a1.Nodes[0].Nodes[0].Nodes);
                Find<Button>(editor, "bSubmit").PerformClick();
            }

            var stored = ((TextualParameter)Db.Reload().WorkParameterDAO.GetItem("Shade")).DependentParameterList;
            // The stored list holds Tone and Preparation without Gloss. Tone's single group keeps
            // Light, Dark and Pale and no longer holds any dependent parameter.
            Assert.Equal(new[] { "Tone", "Preparation" }, stored.Select(p => p.ShortName));
            Assert.True(stored[0].HiddenFromUser);
            var group = stored[0].DependentValues.Single();
            Assert.Equal(new[] { "Light", "Dark", "Pale" }, group.ValueList.Select(v => v.ShortName));
            Assert.Empty(group.DependentTextualParameterList);
        }
    }
}
