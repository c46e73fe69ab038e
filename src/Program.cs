/*
 * Startup picks one mode from the command line and runs it after the shared environment is
 * initialized. The modes are a work-params helper run, writing a hash info file for the
 * work-params database, or loading the database and then writing dependent-parameter translations
 * to XML, exporting CSV lists, or opening the main form. If loading fails, the user can choose to
 * go on or quit. ProceedDependentParams walks the nested dependent-parameter trees depth-first to
 * collect the translations.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DentalConfig;
using DentalConfig.Utils;
using DentalDB.Config;
using DentalDB.DentalObjects.Model.Treatment.Parameters.Dependent;
using DentalDB.DentalObjects.Utils;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;
using DentalDB.DataAccess.Model;
using WorkParamConfigTool.Utils;
using Translation = DentalConfig.Translation;

namespace WorkParamConfigTool
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be in place before any window is created, so they run ahead of
            // every mode, including the ones that never show a form.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Setup the environment for the WorkParams application.
            WorkParamsConfigToolInterface.Initialize();

            // Extracts or hashes the work-parameter file named after /workParamsHelper.
            var workParamsHelperArgs = CommandLineOptions.WorkParamsHelperArgs;
            // Helper arguments take precedence, and when they are present no other mode runs.
            if (workParamsHelperArgs != null)
            {
                WorkParamsHelper.Run(workParamsHelperArgs);
            }
            else if (Environment.CommandLine.ToLowerInvariant().Contains("/generateWorkParamsInfo".ToLowerInvariant()))
            {
                // The info file is written beside the database and named after it, so a database
                // named params.db produces params.db.info in the same folder.
                var workParamsDB = ApplicationSettings.WorkParamsDB;
                byte[] workParams = null;
                try
                {
                    // Takes the work params as bytearry
                    workParams = WorkParamsHelper.GetWorkParamsFromWorkParams(workParamsDB);
                    // A file that could not be read was reported there and leaves nothing to hash.
                    if (workParams == null)
                    {
                        Environment.ExitCode = 1;
                        return;
                    }
                    var directory = Path.GetDirectoryName(workParamsDB);
                    // Calculate SHA1 hash from bytearray
                    var hashSha1 = System.Security.Cryptography.SHA1.Create().ComputeHash(workParams);
                    // Both digests are computed over the same byte array, which gives two
                    // independent checks of identical content.
                    var hashSha256 = System.Security.Cryptography.SHA256.Create().ComputeHash(workParams);
                    var infoFile = Path.Combine(directory, Path.GetFileName(workParamsDB) + @".info");
                    var content = new StringBuilder();
                    content.AppendFormat(@"sha1 base64: {0}" + "\r\n", Convert.ToBase64String(hashSha1));
                    // BitConverter yields pairs such as "AB-CD-…", and removing the dashes and
                    // lowering the case gives "abcd…": 40 characters for SHA1 and 64 for SHA256.
                    content.AppendFormat(@"sha1 hex: {0}" + "\r\n", BitConverter.ToString(hashSha1).Replace("-", "").ToLowerInvariant());

                    content.AppendFormat(@"sha256 base64: {0}" + "\r\n", Convert.ToBase64String(hashSha256));
                    content.AppendFormat(@"sha256 hex: {0}" + "\r\n", BitConverter.ToString(hashSha256).Replace("-", "").ToLowerInvariant());
                    
                    // WriteAllText replaces any existing info file rather than appending to it.
                    File.WriteAllText(infoFile,
                        content.ToString());
                }
                catch (Exception exception)
                {
                    // A failure also sets the exit code, so that callers can tell it from success.
                    Console.WriteLine(@"An error occurred storing work params data info.");
                    // The full chain of inner-exception messages is written to the console,
                    // because this mode shows no dialog.
                    Console.WriteLine(exception.GetExceptionMessageIncludingInnerExceptions());
                    Environment.ExitCode = 1;
                }
            }
            else
            {
                // Only Yes in the dialog lets Main continue; No or closing the box returns and
                // ends the program.
                try
                {
                    // Try to load work params
                    WorkParamsInfo.Default = WorkParamsInfoHelper.FromFile(ApplicationSettings.WorkParamsDB, true, true);
                }
                catch (Exception exception)
                {
                    var message = new StringBuilder();
                    message.AppendLine("I cannot load and/or create database for some reason.");
                    message.AppendLine("In order to work properly file to store changes you do is needed.");
                    message.AppendLine(
                        "No file could be found or created, if you continue all changes will be lost after you close application.");
                    message.AppendLine("Would you like to continue? (Not recommended)");
                    message.AppendLine();
                    message.AppendLine();
                    message.AppendLine("ERROR: ");
                    message.AppendLine("-------");
                    message.AppendLine(exception.GetExceptionMessageIncludingInnerExceptions());
                    // Button2 (No) is the default, so pressing Enter quits. On Yes,
                    // WorkParamsInfo.Default keeps whatever value it held before the failed
                    // assignment.
                    if (MessageBox.Show(message.ToString(), @"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        return;
                }

                // This one factory, built from WorkParamsInfo.Default, serves all three remaining
                // modes.
                var factory = DAOFactory.CreateFromWorkParams(WorkParamsInfo.Default);

                // Translation generation wins over CSV generation, which wins over opening the
                // form.
                if (CommandLineOptions.GenerateDependentParamTranslation)
                {
                    var translations = new List<Translation>();
                    // Only textual parameters with at least one dependent parameter are selected;
                    // all others add no translations.
                    var depparams = factory.WorkParameterDAO.GetItems()
                        .Where(p =>
                            p is TextualParameter &&
                            (p as TextualParameter).DependentParameterList.Count > 0).Cast<TextualParameter>();


                    foreach (var depparam in depparams)
                    {

                        // A new list is built from DependentParameterList, so the recursion walks
                        // a copy of the top-level list.
                        ProceedDependentParams(new List<DependentTextualParameter>(depparam.DependentParameterList),
                            ref translations);
                    }

                    // The file lands in the current working directory, named by the 24-hour time.
                    var file = File.Create("default_params_translation_" +
                                           DateTime.Now.ToString(@"yyyy-MM-dd-HH-mm-ss", System.Globalization.CultureInfo.InvariantCulture) + ".xml");


                    // The whole List<Translation> is serialized as one XML document, using the
                    // serializer supplied by ConfigBase.
                    var xmlSerializer = ConfigBase.GetXmlSerializer(typeof(List<Translation>));
                    xmlSerializer.Serialize(file, translations);
                    file.Close();
                }
                else if (CommandLineOptions.IsGenerationRequired)
                {

                    // Sets the language from the language file
                    WorkParamsConfigToolInterface.LoadLanguageFromLanguageFile(ApplicationSettings.LanguageFileFullName);
                    // The CSV files go to a csv folder next to the executable, unlike the
                    // translation XML, which goes to the working directory.
                    var path = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    // Generating csv files...
                    var exportPath = Path.GetDirectoryName(path) + @"\csv\";

                    // GenerateAllRecoInfos turns on all four exports, while each specific flag
                    // turns on only its own; each export gets its own file name and key prefix.
                    if (CommandLineOptions.GenerateAllRecoInfos || CommandLineOptions.GenerateRecoTypeList)
                    {
                        ExportUtil.ExportRecoTypeList(exportPath + @"\recotypes.csv", "RecoType_", factory);
                    }
                    if (CommandLineOptions.GenerateAllRecoInfos || CommandLineOptions.GenerateMaterialList)
                    {
                        ExportUtil.ExportMaterialList(exportPath + @"\materials.csv", "Material_", factory);
                    }
                    if (CommandLineOptions.GenerateAllRecoInfos || CommandLineOptions.GenerateMaterialParameters)
                    {
                        ExportUtil.ExportMaterialParametersList(exportPath + @"\materialparams.csv", "MaterialParam_", factory);
                    }

                    // The four exports are independent, so any combination of flags runs them in
                    // this fixed order.
                    if (CommandLineOptions.GenerateAllRecoInfos || CommandLineOptions.GenerateNumericConstructionParameters)
                    {
                        ExportUtil.ExportConstructionParameterList(exportPath + @"\constructionparams.csv", "ConstructionParam_", factory);
                    }
                }
                else
                    Application.Run(new WorkParamsForm());
            }
        }

        /// <summary>
        /// For each parameter, its own translation is added first. Then, for each value group,
        /// every value's translation is added before the recursion into that group's nested
        /// parameters. For example, A with a group holding v1, v2 and nested B yields A, v1, v2, B,
        /// then B's values.
        /// </summary>
        private static void ProceedDependentParams(IList<DependentTextualParameter> params2Proceed, ref List<Translation> translations)
        {
            foreach (var depparam in params2Proceed)
            {
                translations.Add(new Translation(DependentTextualParameter.TranslateKey(depparam.TranslationString),
                    depparam.ShortName));

                foreach (var depvalgroup in depparam.DependentValues)
                {
                    foreach (var depvalue in depvalgroup.ValueList)
                    {
                        translations.Add(new Translation(DependentParamTextValue.TranslateKey(depvalue.TranslationString),
                            depvalue.ShortName));
                    }

                    // A null nested list marks a leaf group. Duplicates are not filtered, so a key
                    // reached through several branches is added once per branch.
                    if (depvalgroup.DependentTextualParameterList != null)
                        ProceedDependentParams(depvalgroup.DependentTextualParameterList, ref translations);
                }
            }
        }
    }
}
