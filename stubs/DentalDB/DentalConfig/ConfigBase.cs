// Small working replacement of the maker's DentalConfig library.
using System;
using System.Xml.Serialization;

namespace DentalConfig
{
    public static class ConfigBase
    {
        private static readonly TranslationTable _translation = new TranslationTable();

        /// <summary>
        /// The loaded language table.
        /// </summary>
        public static TranslationTable Translation
        {
            get { return _translation; }
        }

        public static XmlSerializer GetXmlSerializer(Type type)
        {
            return new XmlSerializer(type);
        }

        /// <summary>
        /// The description of a model object: the translation of prefix + shortName, or the
        /// short name itself when that key is not known.
        /// </summary>
        internal static string Describe(string prefix, string shortName)
        {
            var text = shortName;
            Translation.TryTranslate(prefix + shortName, ref text);
            return text;
        }
    }
}
