/*
 * Startup for the tool: loads the DentalDB application settings, then the language file unless
 * strings are to be shown untranslated.
 */
using System;
using System.Windows.Forms;
using DentalConfig;
using DentalConfig.Utils;

namespace WorkParamConfigTool
{
    public class WorkParamsConfigToolInterface
    {
        public static void Initialize()
        {
            // Settings must be loaded first, since the flag and the language file name read below
            // come from them.
            ApplicationSettingsProviderBase.LoadOrUpdateApplicationSettings(
                DentalDB.Config.ApplicationSettings.ConfigDir + @"\defaultsettings-db.xml",
                typeof(DentalDB.Config.ApplicationSettings), "DentalDB");
            if (!DentalDB.Config.ApplicationSettings.ShowStringsUntranslated)
            {
                LoadLanguageFromLanguageFile(DentalDB.Config.ApplicationSettings.LanguageFileFullName);
            }

        }

        // Load a new language and translate all ui controls
        public static bool LoadLanguageFromLanguageFile(string languageFile)
        {
            var bLoaded = false;
            try
            {
                ConfigBase.Translation.Load(languageFile);
                // bLoaded turns true only if Load returns without throwing.
                bLoaded = true;
            }
            catch (System.IO.FileNotFoundException)
            {
                // Each failure shows a message box and yields false instead of throwing; the
                // specific catches come before the general one, so it only gets the remaining
                // exceptions.
                MessageBox.Show("Language file does not exist."
                    + Environment.NewLine + string.Format("Language file name {0}", languageFile));
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show("Error parsing language file."
                    + Environment.NewLine + "Error: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unknown error proceeding language file."
                    + Environment.NewLine + "Error: " + ex.Message);
            }
            return bLoaded;
        }
    }
}
