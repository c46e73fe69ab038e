/*
 * Tests the data rules and helpers behind the configuration tool, mostly without opening forms:
 * unique short names, checks that find where an item is still used, the step grid of numeric
 * values, grouping of dependent values, resolution of material image names, translation fallback,
 * the settings file, and opening of the database file. Most tests write through Db.Dao from the
 * FormTest base and then read back through Db.Reload(), so the assertions see what was stored
 * rather than the objects the test built. Two tests open a form through the base class's Show and
 * Find helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DentalConfig;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model;
using DentalDB.Base.WorkParameters.Model.Materials;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;
using DentalDB.Config;
using DentalDB.DentalObjects.Model.Treatment.Parameters.Dependent;
using DentalDB.DentalObjects.Utils;
using WorkParamConfigTool.UI.MaterialAdministration;
using WorkParamConfigTool.Utils;
using Xunit;

namespace WorkParamConfigTool.Tests
{
    public class RulesTests : FormTest
    {
        /// <summary>
        /// Builds an unsaved textual parameter whose values each point back to it, with the first
        /// value as default. With no values the default stays null, because FirstOrDefault returns
        /// null on an empty list.
        /// </summary>
        private static TextualParameter Textual(string shortName, params string[] values)
        {
            var parameter = new TextualParameter { ShortName = shortName };
            foreach (var value in values)
            {
                // The back reference to the owning parameter is set by hand here; the value does
                // not get it from being added to the list.
                parameter.ParameterList.Add(new ParamTextValue { ShortName = value, Parameter = parameter });
            }
            parameter.DefaultValue = parameter.ParameterList.FirstOrDefault();
            return parameter;
        }

        /// <summary>
        /// Three stores each refuse a new entry whose short name is taken, and each fails in its
        /// own way. The work type store throws ConstraintException. The parameter store throws
        /// InvalidDataException even though the new parameter is of a different kind. The material
        /// copier returns false and names the taken target in its error text. Saving the work type
        /// just loaded from the store is accepted, so only a second, new entry with that name is
        /// refused.
        /// </summary>
        [Fact]
        public void DuplicateKeysAreRefused()
        {
            var dao = Db.Dao;
            dao.WorkTypeDAO.Save(new WorkType { ShortName = "Crown" });
            dao.WorkTypeDAO.Save(dao.WorkTypeDAO.GetItem("Crown"));
            var duplicate = Assert.Throws<ConstraintException>(() => dao.WorkTypeDAO.Save(new WorkType { ShortName = "Crown" }));
            Assert.StartsWith("Abort due to constraint violation", duplicate.Message);

            dao.WorkParameterDAO.Save(Textual("Shade", "A1"));
            Assert.Throws<InvalidDataException>(() => dao.WorkParameterDAO.Save(new NumericParameterRanged { ShortName = "Shade" }));

            dao.MaterialDAO.Save(new Material { ShortName = "Zr" });
            dao.MaterialDAO.Save(new Material { ShortName = "Ti" });
            string error = null;
            // Copying onto an existing material is refused: Ti already exists, so the error text
            // must name Ti.
            Assert.False(MaterialCopier.DoCopy("Zr", "Ti", ref error, dao));
            Assert.Contains("Ti", error);

            // The reload shows that the refused saves left nothing behind: one work type, the
            // original textual Shade rather than the numeric one, and both materials.
            var stored = Db.Reload();
            Assert.Single(stored.WorkTypeDAO.GetItems());
            Assert.IsType<TextualParameter>(stored.WorkParameterDAO.GetItems().Single());
            Assert.Equal(2, stored.MaterialDAO.GetItems().Count);
        }

        [Fact]
        public void WorkTypeInUseChecksFindTheUsers()
        {
            // Crown uses Shade and Thickness at work type level. Its Zr work definition sets Shade
            // to A2 and adds Margin, which appears only in that definition.
            var shade = Textual("Shade", "A1", "A2");
            var margin = Textual("Margin", "Thin");
            var thickness = new NumericParameterRanged { ShortName = "Thickness" };
            var zr = new Material { ShortName = "Zr" };
            var crown = new WorkType { ShortName = "Crown" };
            crown.TextualWorkTypeParameters.Add(new TextualWorkTypeParameter { Parameter = shade });
            crown.NumericWorkTypeParameters.Add(new NumericWorkTypeParameter { Parameter = thickness });
            var definition = new WorkDefinition { Material = zr };
            definition.TextualWorkTypeParameters.Add(new TextualWorkTypeParameter { Parameter = shade, Value = shade.ParameterList[1] });
            definition.TextualWorkTypeParameters.Add(new TextualWorkTypeParameter { Parameter = margin });
            crown.UsedMaterials.Add(definition);
            Db.Dao.MaterialDAO.Save(zr);
            Db.Dao.WorkTypeDAO.Save(crown);
            Db.Dao.WorkTypeDAO.Save(new WorkType { ShortName = "Inlay" });
            // The checks run on a fresh read, so they match by short name.
            var workTypes = Db.Reload().WorkTypeDAO;

            // A parameter counts as in use whether it appears on the work type itself or only in
            // one of its work definitions, as Margin shows.
            Assert.True(workTypes.IsParameterInUse(shade));
            Assert.True(workTypes.IsParameterInUse(thickness));
            Assert.True(workTypes.IsParameterInUse(margin));
            Assert.False(workTypes.IsParameterInUse(Textual("Unused", "X")));

            // Each value check fills the list it is given by ref, so a new list is passed before
            // every call.
            IList<WorkType> users = new List<WorkType>();
            // A1 is reported as used by the work type Crown. A2, set only inside the Zr
            // definition, is not.
            Assert.True(workTypes.IsTextualParameterValueInUseByWorkType(shade.ParameterList[0], ref users));
            Assert.Equal("Crown", users.Single().ShortName);
            users = new List<WorkType>();
            Assert.False(workTypes.IsTextualParameterValueInUseByWorkType(shade.ParameterList[1], ref users));
            Assert.Empty(users);

            IList<WorkDefinition> definitions = new List<WorkDefinition>();
            // The definition check finds A2 and returns the definition itself, which knows both
            // its material and its work type after the reload.
            Assert.True(workTypes.IsTextualParameterValueInUseByWorkDefinition(shade.ParameterList[1], ref definitions));
            Assert.Equal("Zr", definitions.Single().Material.ShortName);
            Assert.Equal("Crown", definitions.Single().WorkType.ShortName);
            definitions = new List<WorkDefinition>();
            Assert.False(workTypes.IsTextualParameterValueInUseByWorkDefinition(shade.ParameterList[0], ref definitions));
        }

        /// <summary>
        /// A material property that a material's parameter refers to cannot be removed. The message
        /// names the material using it. An unreferenced property such as Gloss can be removed.
        /// </summary>
        [Fact]
        public void MaterialPropertyInUseCannotBeRemoved()
        {
            var shade = new MaterialProperty { ShortName = "Shade" };
            Db.Dao.MaterialPropertyDAO.Save(shade);
            Db.Dao.MaterialPropertyDAO.Save(new MaterialProperty { ShortName = "Gloss" });
            var zr = new Material { ShortName = "Zr" };
            zr.MaterialParameters.Add(new MaterialParameter { MaterialProperty = shade });
            Db.Dao.MaterialDAO.Save(zr);
            var properties = Db.Reload().MaterialPropertyDAO;

            string message;
            // The items come from the reloaded store, so CanRemove is checked against stored data,
            // not against the objects built above.
            Assert.False(properties.CanRemove(properties.GetItem("Shade"), out message));
            Assert.Contains("Zr", message);
            Assert.True(properties.CanRemove(properties.GetItem("Gloss"), out message));
        }

        /// <summary>
        /// A value matches only if it lies a whole number of steps above the minimum. Example: min
        /// 0.5, step 0.25 gives 0.5, 0.75, 1.0, 1.25, 1.5. The value 1.3 is 0.8 above the minimum,
        /// which is 3.2 steps, so it fails and 1.25 is reported as the next match. For min 0.1 and
        /// value 0.6 the difference 0.5 is exactly 2 steps, so it matches and the value itself is
        /// reported. A step of 0 accepts any value.
        /// </summary>
        [Theory]
        [InlineData("0.5", "1.3", "0.25", false, "1.25")]
        [InlineData("0.1", "0.6", "0.25", true, "0.6")]
        [InlineData("1", "1.7", "0", true, "1.7")]
        public void ValueMatchesStepSizeOnlyOnTheGridFromTheMinimum(string min, string value, string step, bool matches, string next)
        {
            decimal nextMatching;
            Assert.Equal(matches, WorkParamsPropertyForm.IsValueMatchStepSize(decimal.Parse(min), decimal.Parse(value), decimal.Parse(step), out nextMatching));
            Assert.Equal(decimal.Parse(next), nextMatching);
        }

        // Every rejected edit shows a message box, so only the accepted side of each bound is
        // checked: an edit right on the bound is committed.
        [Theory]
        [InlineData(1, "0", 1)]
        [InlineData(1, "2", 1)]
        [InlineData(2, "1", 1)]
        [InlineData(3, "1", 1)]
        [InlineData(4, "2", 0)]
        public void NumericCellEditOnItsBoundIsAccepted(int column, string text, double value)
        {
            // The parameter runs from 0 to 2 in steps of 1. Each row also sets the stored default
            // from its value argument, so the edit is checked against that default as well as the
            // range.
            Db.Dao.WorkParameterDAO.Save(new NumericParameterRanged { ShortName = "Thickness", MinValue = 0, MaxValue = 2, StepSize = 1, DefaultValue = value });
            using (var parent = new WorkParamsForm())
            using (var form = Show(new WorkParamsPropertyForm(new ConfigurationData(), new LabControl(), parent, true, Db.Dao)))
            {
                // Checking the first, and only, parameter adds its row to the numeric grid.
                // DoEvents processes the pending messages so the grid is filled before it is read.
                Find<CheckedListBox>(form, "CLBWorkParams").SetItemChecked(0, true);
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "dgvNumericDefaultValues");
                grid.CurrentCell = grid.Rows[0].Cells[column];
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                // EndEdit returns true only when the edit passed validation; the cell then holds
                // the typed number.
                Assert.True(grid.EndEdit());
                Assert.Equal(double.Parse(text), Convert.ToDouble(grid.Rows[0].Cells[column].Value));
            }
        }

        [Fact]
        public void DependentValuesAreGroupedByBaseValue()
        {
            // Tone gets Light and Dark under base value A1 and Pale under A2. Depth depends on
            // Light and is registered in Light's value group as well.
            var shade = Textual("Shade", "A1", "A2");
            ParamTextValue a1 = shade.ParameterList[0], a2 = shade.ParameterList[1];
            var tone = new DependentTextualParameter { ShortName = "Tone" };
            var light = new DependentParamTextValue { ShortName = "Light" };
            var dark = new DependentParamTextValue { ShortName = "Dark" };
            tone.AddDependentValue(light, a1);
            tone.AddDependentValue(dark, a1);
            tone.AddDependentValue(new DependentParamTextValue { ShortName = "Pale" }, a2);
            var depth = new DependentTextualParameter { ShortName = "Depth", ParentDependent = tone };
            depth.AddDependentValue(new DependentParamTextValue { ShortName = "Deep" }, light);
            light.ValueGroup.AddDependentParameter(depth);

            // There is one group per base value, and the values within a group keep the order in
            // which they were added.
            Assert.Equal(2, tone.DependentValues.Count);
            Assert.Equal(new[] { "Light", "Dark" }, tone.DependentValues[0].ValueList.Select(v => v.ShortName));
            Assert.Same(tone, light.Parameter);
            // The translation key of a nested dependent parameter joins its parent's short name
            // and its own with a dot.
            Assert.Equal("Tone.Depth", depth.TranslationString);

            // Removing Light also drops the dependent parameters held by its group, so Depth
            // disappears from A1's group along with it.
            tone.RemoveDependentValue(light, a1);
            Assert.Equal(new[] { "Dark" }, tone.DependentValues[0].ValueList.Select(v => v.ShortName));
            Assert.Empty(tone.DependentValues[0].DependentTextualParameterList);

            // Removing Dark, the last value under A1, removes A1's whole group, leaving only A2's.
            tone.RemoveDependentValue(dark, a1);
            Assert.Same(a2, tone.DependentValues.Single().BaseValue);

            // Passing a null base value does not throw. Removing A2's group then leaves no groups
            // at all.
            tone.RemoveDependentValueGroup((ParamTextValue)null);
            tone.RemoveDependentValueGroup(a2);
            Assert.Empty(tone.DependentValues);
        }

        [Fact]
        public void MaterialImageNamesGiveDummyFallbackAndStoredImages()
        {
            // The dummy image is recognised by its name, and an ordinary name such as Metal is not
            // taken for it.
            var dummy = MaterialImage.DummyMaterialImage();
            Assert.True(MaterialImage.IsDummyMaterialImage(dummy.Name));
            Assert.False(MaterialImage.IsDummyMaterialImage("Metal"));

            // A leading asterisk marks a fallback name. It resolves to the file of that name in
            // GenericMaterialImages next to the test binaries, returned as Base64 content. Gold
            // resolves to no image.
            Assert.True(MaterialImage.IsFallBackImageName("*Metal"));
            Assert.False(MaterialImage.IsFallBackImageName("Metal.png"));
            Assert.Equal("Metal", MaterialImage.GetFallBackNameWithoutSpecialSign("*Metal"));
            var generic = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GenericMaterialImages", "Metal.png"));
            Assert.Equal(Convert.ToBase64String(generic), MaterialImage.GetFallBackImage("*Metal").Base64Content);
            Assert.Null(MaterialImage.GetFallBackImage("Gold"));

            // Saves zr.png as a stored image so that names can resolve to it.
            var file = Path.Combine(Db.Dir, "zr.png");
            File.WriteAllBytes(file, generic);
            Db.Dao.MaterialImageDAO.Save(new MaterialImage(file, true));
            // With no image name, Metal resolves to the fallback *Metal. Zr gets null even though
            // zr.png is stored, so the stored image is not matched by short name. An explicit
            // fallback name or a stored name is used as given, and a name with no stored image
            // gives null.
            Assert.Equal("*Metal", new Material { ShortName = "Metal" }.MaterialImage.Name);
            Assert.Null(new Material { ShortName = "Zr" }.MaterialImage);
            Assert.Equal("*Ceramic", new Material { ShortName = "Zr", ImageName = "*Ceramic" }.MaterialImage.Name);
            Assert.Equal("zr.png", new Material { ShortName = "Zr", ImageName = "zr.png" }.MaterialImage.Name);
            Assert.Null(new Material { ShortName = "Zr", ImageName = "gone.png" }.MaterialImage);
        }

        [Fact]
        public void TranslationFallsBackToTheKey()
        {
            // Loads the English language file shipped next to the test binaries. The assertions
            // below depend on its entries.
            Assert.True(WorkParamsConfigToolInterface.LoadLanguageFromLanguageFile(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "en-US.xml")));

            // A known key is translated. An unknown key comes back unchanged, both from a
            // prototype description and from the indexer.
            Assert.Equal("Zirconia", new MaterialPrototype("ZI").Description);
            Assert.Equal("XX", new MaterialPrototype("XX").Description);
            Assert.Equal("NoSuchKey", ConfigBase.Translation["NoSuchKey"]);
            var text = "kept";
            // TryTranslate returns false for an unknown key and leaves the text passed by ref
            // unchanged.
            Assert.False(ConfigBase.Translation.TryTranslate("NoSuchKey", ref text));
            Assert.Equal("kept", text);
            // A material without a translation entry describes itself by its short name. The form
            // title shows that form captions are translated too.
            Assert.Equal("Zr", new Material { ShortName = "Zr" }.Description);
            using (var form = Show(new MaterialListLayoutForm(Db.Dao)))
            {
                Assert.Equal("Material list layout", form.Text);
            }
        }

        [Fact]
        public void SettingsAreReadAndWrittenBackWithMissingEntriesAdded()
        {
            // Writes a settings file that holds only three entries, one of them empty, into the
            // folder the settings are read from.
            var file = Path.Combine(Db.Dir, "Config", "defaultsettings-db.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "<settings><section name=\"DentalDB\"><setting name=\"ShowStringsUntranslated\">True</setting>"
                + "<setting name=\"Culture.CultureName\">de-DE</setting><setting name=\"LanguageFileFullName\"></setting></section></settings>");
            ApplicationSettings.ConfigDir = Path.GetDirectoryName(file);
            try
            {
                // Initialize reads the file and writes it back. The assertions show that stored
                // values are kept, an empty value stays empty, missing entries such as
                // JobCustomInfoFieldHistorySize (6) and WorkParamsDB are added, and AppDir is not
                // written.
                WorkParamsConfigToolInterface.Initialize();

                Assert.True(ApplicationSettings.ShowStringsUntranslated);
                Assert.Equal("de-DE", ApplicationSettings.Culture.CultureName);
                var settings = XDocument.Load(file).Descendants("setting").ToDictionary(s => (string)s.Attribute("name"), s => s.Value);
                Assert.Equal("6", settings["JobCustomInfoFieldHistorySize"]);
                Assert.Equal("True", settings["ShowStringsUntranslated"]);
                Assert.Equal("", settings["LanguageFileFullName"]);
                Assert.Contains("WorkParamsDB", settings.Keys);
                Assert.DoesNotContain("AppDir", settings.Keys);
            }
            finally
            {
                // ApplicationSettings is static and shared by every test, so the folder, the flag
                // and the culture are reset even when an assertion fails.
                ApplicationSettings.ConfigDir = null;
                ApplicationSettings.ShowStringsUntranslated = false;
                ApplicationSettings.Culture = new CultureSettings();
            }
        }

        [Fact]
        public void MissingDatabaseIsCreatedAndUnreadableOneThrows()
        {
            // The folder sub does not exist yet either.
            var missing = Path.Combine(Db.Dir, "sub", "new.xml");
            // With both flags false a missing file throws FileNotFoundException, and the check
            // shows that nothing was created.
            Assert.Throws<FileNotFoundException>(() => WorkParamsInfoHelper.FromFile(missing, false, false));
            Assert.False(File.Exists(missing));
            // With both flags true the missing file, together with its folder, is created as an
            // empty database that a later read with both flags false can open.
            WorkParamsInfoHelper.FromFile(missing, true, true);
            Assert.Empty(DAOFactory.CreateFromWorkParams(WorkParamsInfoHelper.FromFile(missing, false, false)).WorkTypeDAO.GetItems());

            // A file that is not a database throws InvalidDataException even with both flags true,
            // and its content is left untouched.
            var bad = Path.Combine(Db.Dir, "bad.xml");
            File.WriteAllText(bad, "not a database");
            Assert.Throws<InvalidDataException>(() => WorkParamsInfoHelper.FromFile(bad, true, true));
            Assert.Equal("not a database", File.ReadAllText(bad));
        }
    }
}
