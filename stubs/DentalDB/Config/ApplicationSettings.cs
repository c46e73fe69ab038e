// Small working replacement of the maker's DentalDB library.
using System;
using System.IO;
using System.Xml.Serialization;

namespace DentalDB.Config
{
    /// <summary>
    /// The settings of the data layer. Paths left unset follow the program's folder.
    /// ApplicationSettingsProviderBase fills them from Config/defaultsettings-db.xml.
    /// </summary>
    public static class ApplicationSettings
    {
        private static string _appDir;
        private static string _configDir;
        private static string _workParamsDB;
        private static string _languageFileFullName;

        static ApplicationSettings()
        {
            ShowStringsUntranslated = false;
            Culture = new CultureSettings();
            JobCustomInfoFieldHistorySize = 6;
        }

        /// <summary>
        /// The program's folder; derived, not stored in the settings file.
        /// </summary>
        [XmlIgnore]
        public static string AppDir
        {
            get { return _appDir ?? AppDomain.CurrentDomain.BaseDirectory; }
            set { _appDir = value; }
        }

        /// <summary>
        /// AppDir/Config unless set; derived, not stored in the settings file.
        /// </summary>
        [XmlIgnore]
        public static string ConfigDir
        {
            get { return _configDir ?? Path.Combine(AppDir, "Config"); }
            set { _configDir = value; }
        }

        /// <summary>
        /// The work parameter database, AppDir/WorkParamsDB.xml unless set.
        /// </summary>
        public static string WorkParamsDB
        {
            get { return _workParamsDB ?? Path.Combine(AppDir, "WorkParamsDB.xml"); }
            set { _workParamsDB = value; }
        }

        /// <summary>
        /// The language file, AppDir/Languages/en-US.xml unless set.
        /// </summary>
        public static string LanguageFileFullName
        {
            get { return _languageFileFullName ?? Path.Combine(Path.Combine(AppDir, "Languages"), "en-US.xml"); }
            set { _languageFileFullName = value; }
        }

        /// <summary>
        /// When true no language file is loaded and the keys or short names are shown.
        /// </summary>
        public static bool ShowStringsUntranslated { get; set; }

        public static CultureSettings Culture { get; set; }

        /// <summary>
        /// The history size a new job custom info field starts with.
        /// </summary>
        public static int JobCustomInfoFieldHistorySize { get; set; }
    }

    public class CultureSettings
    {
        public CultureSettings()
        {
            CultureName = "en-US";
        }

        public string CultureName { get; set; }
    }
}
