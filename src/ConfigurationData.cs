/*
 * Builds one resource manager for localized exception texts, once, when the class is first used,
 * from the culture named in the application settings. If that setup throws, the manager stays null
 * and each lookup returns the caller's default text. Lookups are reachable statically and through
 * ILabModel.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace WorkParamConfigTool
{
	public class ConfigurationData : ILabModel
	{

        /// <summary>
        /// Resourcemanager für messages
        /// </summary>
        private static ResourceManager rm;


 
      
        /// <summary>
        /// statischer Konstruktor
        /// </summary>
        static ConfigurationData()
        {
            try
            {
                string currentCulture = DentalDB.Config.ApplicationSettings.Culture.CultureName;

                // Resourcemanager
                rm = new ResourceManager("DentalDB.mess.Notifications." + currentCulture,
                    Assembly.GetExecutingAssembly().GetSatelliteAssembly(new System.Globalization.CultureInfo(currentCulture, true)));

               // Entry names then match regardless of letter case.
               rm.IgnoreCase = true;
            }
            catch
            {
                // Null marks missing localization, which GetExceptionText checks first.
                rm = null;
            }
        }//Konstruktor


		public bool LoadSucceeded
		{
			get
			{
				// Always reports success.
				return true;
			}
		}

        /// <summary>
        /// Exception Text
        /// </summary>
        public static ResourceManager ExceptionTextList
        {
            get { return rm; }
        }

        /// <summary>
        /// Gibt ExceptionText zurück, sonst DefaultText
        /// </summary>
        /// <param name="DefaultText">Standardtext der verwendet wird, wenn Langversion nicht verfügbar</param>
        /// <param name="Table">SQL-Tabelle</param>
        /// <returns>Errortext</returns>
        public static string GetExceptionText(string ExceptionName, string DefaultText, string Table)
        {
            if (rm == null)
                return DefaultText;

            string sRet;
            // A throwing lookup is treated like a missing entry.
            try
            {
                sRet = rm.GetString(ExceptionName);
            }
            catch
            {
                sRet = null;
            }

            // Example: entry "Cannot save %s" with Table "Orders" gives "Cannot save Orders"; a
            // missing or empty entry returns DefaultText without substitution.
            if (sRet == null || sRet == string.Empty)
                sRet = DefaultText;
            else
                sRet = sRet.Replace("%s", Table);

            return sRet;
        }

        /// <summary>
        /// Explicit interface member forwarding to the static method.
        /// </summary>
        string ILabModel.GetExceptionText(string ExceptionName, string DefaultText, string Table)
        {
            return GetExceptionText(ExceptionName, DefaultText, Table);
        }
    }

}
