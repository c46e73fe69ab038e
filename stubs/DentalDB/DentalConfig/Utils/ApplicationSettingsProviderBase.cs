// Small working replacement of the maker's DentalConfig library.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace DentalConfig.Utils
{
    /// <summary>
    /// Reads and writes the settings file. Its format:
    /// <![CDATA[
    /// <settings>
    ///   <section name="DentalDB">
    ///     <setting name="WorkParamsDB"></setting>
    ///     <setting name="Culture.CultureName">en-US</setting>
    ///   </section>
    /// </settings>
    /// ]]>
    /// A setting's name is the name of a public static property of the settings class, or
    /// property.member for a simple member of such a property's object. An empty or absent
    /// setting keeps the property's default.
    /// </summary>
    public static class ApplicationSettingsProviderBase
    {
        /// <summary>
        /// Sets the public static properties of simple type (string, bool, numbers, enums) of
        /// the settings class from the file's section, then writes the file back so that every
        /// such setting is in it: present entries keep their text, missing ones are added with
        /// the current value. Properties marked [XmlIgnore] are left out. A file that cannot be
        /// parsed leaves the defaults and is not overwritten.
        /// </summary>
        public static void LoadOrUpdateApplicationSettings(string file, Type settings, string section)
        {
            var path = NormalizePath(file);
            var document = new XmlDocument();
            if (File.Exists(path))
            {
                try
                {
                    document.Load(path);
                }
                catch (XmlException exception)
                {
                    Console.Error.WriteLine("The settings file {0} cannot be read, defaults are used: {1}", path, exception.Message);
                    return;
                }
            }

            var root = document.DocumentElement;
            if (root == null)
            {
                root = document.CreateElement("settings");
                document.AppendChild(root);
            }

            var sectionElement = root.SelectSingleNode("section[@name='" + section + "']") as XmlElement;
            if (sectionElement == null)
            {
                sectionElement = document.CreateElement("section");
                sectionElement.SetAttribute("name", section);
                root.AppendChild(sectionElement);
            }

            foreach (var property in settings.GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                if (!property.CanRead || !property.CanWrite || property.IsDefined(typeof(XmlIgnoreAttribute), false))
                {
                    continue;
                }

                if (IsSimple(property.PropertyType))
                {
                    Apply(sectionElement, property.Name, property, null);
                }
                else
                {
                    var owner = property.GetValue(null);
                    if (owner == null)
                    {
                        continue;
                    }
                    foreach (var member in property.PropertyType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (member.CanRead && member.CanWrite && IsSimple(member.PropertyType))
                        {
                            Apply(sectionElement, property.Name + "." + member.Name, member, owner);
                        }
                    }
                }
            }

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                document.Save(path);
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
            {
                Console.Error.WriteLine("The settings file {0} cannot be written: {1}", path, exception.Message);
            }
        }

        /// <summary>
        /// Turns the backslashes of a Windows-style path into the platform's separator.
        /// </summary>
        internal static string NormalizePath(string path)
        {
            if (path == null || Path.DirectorySeparatorChar == '\\')
            {
                return path;
            }
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static bool IsSimple(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);
        }

        /// <summary>
        /// Sets the property from its setting when the setting has a value, or adds the setting
        /// with the property's current value when it is missing.
        /// </summary>
        private static void Apply(XmlElement section, string name, PropertyInfo property, object owner)
        {
            var setting = section.SelectSingleNode("setting[@name='" + name + "']") as XmlElement;
            if (setting == null)
            {
                setting = section.OwnerDocument.CreateElement("setting");
                setting.SetAttribute("name", name);
                setting.InnerText = Convert.ToString(property.GetValue(owner), CultureInfo.InvariantCulture) ?? "";
                section.AppendChild(setting);
                return;
            }

            var text = setting.InnerText.Trim();
            if (text.Length == 0)
            {
                setting.IsEmpty = true;
                return;
            }

            var type = property.PropertyType;
            try
            {
                var value = type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                property.SetValue(owner, value);
            }
            catch (Exception exception) when (exception is FormatException || exception is ArgumentException || exception is OverflowException)
            {
                Console.Error.WriteLine("The setting {0} has an invalid value '{1}', the default is used.", name, text);
            }
        }
    }
}
