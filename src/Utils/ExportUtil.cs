using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;

namespace WorkParamConfigTool.Utils
{
    /// <summary>
    /// Writes the CSV lists of the command line: one line per item, the translation key (prefix
    /// and short name) and the item's current description, separated by ';'.
    /// </summary>
    public static class ExportUtil
    {
        /// <summary>
        /// Items are written in the order the DAO returns them, without sorting.
        /// </summary>
        public static void ExportRecoTypeList(string file, string keyPrefix, DAOFactory daoFactory)
        {
            Export(file, keyPrefix, daoFactory.WorkTypeDAO.GetItems().Select(w => new KeyValuePair<string, string>(w.ShortName, w.Description)));
        }

        public static void ExportMaterialList(string file, string keyPrefix, DAOFactory daoFactory)
        {
            Export(file, keyPrefix, daoFactory.MaterialDAO.GetItems().Select(m => new KeyValuePair<string, string>(m.ShortName, m.Description)));
        }

        public static void ExportMaterialParametersList(string file, string keyPrefix, DAOFactory daoFactory)
        {
            Export(file, keyPrefix, daoFactory.MaterialPropertyDAO.GetItems().Select(p => new KeyValuePair<string, string>(p.ShortName, p.Description)));
        }

        public static void ExportConstructionParameterList(string file, string keyPrefix, DAOFactory daoFactory)
        {
            // Only ranged numeric parameters are listed; textual and other parameters are left out
            // of this file.
            Export(file, keyPrefix, daoFactory.WorkParameterDAO.GetItems().OfType<NumericParameterRanged>()
                .Select(p => new KeyValuePair<string, string>(p.ShortName, p.Description)));
        }

        private static void Export(string file, string keyPrefix, IEnumerable<KeyValuePair<string, string>> items)
        {
            // A file name with no folder part makes this call throw. An existing folder is left as
            // it is.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var content = new StringBuilder();
            foreach (var item in items)
            {
                // For example, prefix "RecoType_", short name "Crown" and description "Crown" give
                // "RecoType_Crown;Crown" ending in CRLF on every platform.
                content.AppendFormat("{0}{1};{2}\r\n", keyPrefix, item.Key, item.Value);
            }
            // Replaces any existing file. With no items the file is written empty.
            File.WriteAllText(file, content.ToString());
        }
    }
}
