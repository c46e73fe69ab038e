// Small working replacement of the maker's DentalConfig library.
using System;
using System.Collections.Generic;
using System.IO;
using DentalConfig.Utils;

namespace DentalConfig
{
    /// <summary>
    /// One entry of a language file: a key and its text.
    /// </summary>
    [Serializable]
    public class Translation
    {
        public string Key { get; set; }

        public string Text { get; set; }

        public Translation()
        {
        }

        public Translation(string key, string text)
        {
            Key = key;
            Text = text;
        }
    }

    /// <summary>
    /// The loaded language: a table from key to text.
    /// </summary>
    public class TranslationTable
    {
        private Dictionary<string, string> _texts = new Dictionary<string, string>();

        /// <summary>
        /// Gives the text of the key, or the key itself when it is not known.
        /// </summary>
        public string this[string key]
        {
            get
            {
                string text = key;
                TryTranslate(key, ref text);
                return text;
            }
        }

        /// <summary>
        /// Reads a language file, a list of Translation written by XmlSerializer, and replaces
        /// the table with it. A missing file throws FileNotFoundException, a malformed one
        /// InvalidOperationException.
        /// </summary>
        public void Load(string file)
        {
            var path = ApplicationSettingsProviderBase.NormalizePath(file);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Language file not found: " + file, file);
            }

            List<Translation> entries;
            using (var stream = File.OpenRead(path))
            {
                entries = (List<Translation>)ConfigBase.GetXmlSerializer(typeof(List<Translation>)).Deserialize(stream);
            }

            var texts = new Dictionary<string, string>();
            foreach (var entry in entries)
            {
                // A later entry with the same key wins.
                if (entry.Key != null && entry.Text != null)
                {
                    texts[entry.Key] = entry.Text;
                }
            }
            _texts = texts;
        }

        /// <summary>
        /// Replaces text with the translation of key when the key is known; otherwise text is
        /// left as it is.
        /// </summary>
        public bool TryTranslate(string key, ref string text)
        {
            string found;
            if (key != null && _texts.TryGetValue(key, out found))
            {
                text = found;
                return true;
            }
            return false;
        }
    }
}
