// Small working replacement of the maker's DentalDB library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DentalDB.Config;
using DentalDB.DentalObjects.Utils;

namespace DentalDB.Base.WorkParameters.Model.Materials
{
    /// <summary>
    /// An image a material is shown with; its name is its key. A custom image is stored in
    /// the database with its content (base64). A generic (fallback) image is a file of the
    /// GenericMaterialImages folder; its name is the file name without extension behind the
    /// fallback sign, e.g. "*ZI" for GenericMaterialImages/ZI.png.
    /// </summary>
    [Serializable]
    public class MaterialImage : IImagedComboBoxItem
    {
        private const string FallBackSign = "*";
        private const string DummyName = "(no image)";
        private static readonly Size ImageSize = new Size(64, 64);

        [NonSerialized]
        private Image _image;

        [NonSerialized]
        private bool _drawSeparator;

        /// <summary>
        /// A custom image (custom true) read from the file at path and named by its file name,
        /// or the generic image named name (custom false). A file that does not exist leaves the
        /// content empty, so the object still stands for the image of that name.
        /// </summary>
        public MaterialImage(string path, bool custom)
        {
            string file = null;
            if (custom)
            {
                Name = Path.GetFileName(path);
                file = path;
            }
            else
            {
                var baseName = GetFallBackNameWithoutSpecialSign(path);
                Name = FallBackSign + baseName;
                file = GenericMaterialImages.FindFile(baseName);
            }

            Base64Content = file != null && File.Exists(file) ? Convert.ToBase64String(File.ReadAllBytes(file)) : "";
        }

        private MaterialImage()
        {
        }

        public string Name { get; private set; }

        /// <summary>
        /// The image file's bytes as base64; empty when there is no content.
        /// </summary>
        public string Base64Content { get; private set; }

        /// <summary>
        /// The picture; a blank one when there is no readable content.
        /// </summary>
        public Image Image
        {
            get
            {
                if (_image == null)
                {
                    try
                    {
                        _image = Image.FromStream(new MemoryStream(Convert.FromBase64String(Base64Content)));
                    }
                    catch (Exception)
                    {
                        // Empty, or not a picture (e.g. a .xaml file).
                        _image = new Bitmap(ImageSize.Width, ImageSize.Height);
                    }
                }
                return _image;
            }
        }

        public string Text
        {
            get { return Name; }
        }

        public Size DesiredImageSize
        {
            get { return ImageSize; }
        }

        bool IImagedComboBoxItem.DrawSeparatorForItem
        {
            get { return _drawSeparator; }
            set { _drawSeparator = value; }
        }

        /// <summary>
        /// Writes the image's content to the file.
        /// </summary>
        public void SaveRaw(string fileName)
        {
            File.WriteAllBytes(fileName, Convert.FromBase64String(Base64Content));
        }

        /// <summary>
        /// The entry that stands for "no image".
        /// </summary>
        public static MaterialImage DummyMaterialImage()
        {
            return new MaterialImage { Name = DummyName, Base64Content = "" };
        }

        public static bool IsDummyMaterialImage(string name)
        {
            return name == DummyName;
        }

        public static bool IsFallBackImageName(string name)
        {
            return name != null && name.StartsWith(FallBackSign, StringComparison.Ordinal);
        }

        public static string GetFallBackNameWithoutSpecialSign(string name)
        {
            return IsFallBackImageName(name) ? name.Substring(FallBackSign.Length) : name;
        }

        /// <summary>
        /// The generic image of the name (with or without the fallback sign), or null when the
        /// GenericMaterialImages folder has none.
        /// </summary>
        public static MaterialImage GetFallBackImage(string name)
        {
            var baseName = GetFallBackNameWithoutSpecialSign(name);
            return GenericMaterialImages.FindFile(baseName) == null ? null : new MaterialImage(baseName, false);
        }

        public override bool Equals(object obj)
        {
            var other = obj as MaterialImage;
            return other != null && other.Name == Name;
        }

        public override int GetHashCode()
        {
            return Name == null ? 0 : Name.GetHashCode();
        }
    }

    /// <summary>
    /// The generic images shipped in the program's GenericMaterialImages folder.
    /// </summary>
    public static class GenericMaterialImages
    {
        private static readonly string[] Extensions = { ".png", ".jpg", ".jpeg" };

        private static string Folder
        {
            get { return Path.Combine(ApplicationSettings.AppDir, "GenericMaterialImages"); }
        }

        public static List<MaterialImage> GetAllGenericImages()
        {
            if (!Directory.Exists(Folder))
            {
                return new List<MaterialImage>();
            }
            return Directory.GetFiles(Folder)
                .Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .Select(f => new MaterialImage(Path.GetFileNameWithoutExtension(f), false))
                .ToList();
        }

        /// <summary>
        /// The image file named baseName (any case, any image extension), or null.
        /// </summary>
        internal static string FindFile(string baseName)
        {
            if (string.IsNullOrEmpty(baseName) || !Directory.Exists(Folder))
            {
                return null;
            }
            return Directory.GetFiles(Folder).FirstOrDefault(f =>
                Extensions.Contains(Path.GetExtension(f).ToLowerInvariant())
                && string.Equals(Path.GetFileNameWithoutExtension(f), baseName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
