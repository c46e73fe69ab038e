// Small working replacement of the maker's DentalDB library.
using System;
using System.Collections.Generic;
using System.Linq;
using DentalConfig;
using DentalDB.DataAccess.Model;

namespace DentalDB.Base.WorkParameters.Model.Materials
{
    /// <summary>
    /// A material with a parameter (a list of values) for each material property it has.
    /// </summary>
    [Serializable]
    public class Material
    {
        private List<MaterialParameter> _materialParameters = new List<MaterialParameter>();
        private SortedSet<string> _compatibleMaterialIds = new SortedSet<string>();

        public string ShortName { get; set; }

        public string Description
        {
            get { return ConfigBase.Describe("Material_", ShortName); }
        }

        public string FullName
        {
            get { return Description; }
        }

        public bool NoBridgeConnectors { get; set; }

        public IList<MaterialParameter> MaterialParameters
        {
            get { return _materialParameters; }
        }

        /// <summary>
        /// The material properties the material has a parameter for.
        /// </summary>
        public IList<MaterialProperty> SettedProperties
        {
            get { return _materialParameters.Select(p => p.MaterialProperty).ToList(); }
        }

        /// <summary>
        /// The ids of the material classes the material is compatible with.
        /// </summary>
        public ISet<string> CompatibleMaterialIds
        {
            get { return _compatibleMaterialIds; }
            set { _compatibleMaterialIds = value == null ? new SortedSet<string>() : new SortedSet<string>(value); }
        }

        /// <summary>
        /// The name of the material's image; a generic image's name carries the fallback sign.
        /// Null means the generic image named like the material, if there is one.
        /// </summary>
        public string ImageName { get; set; }

        /// <summary>
        /// The image the material is shown with: the stored image of ImageName, the generic
        /// image of a fallback name, or the generic image named like the material; null when
        /// there is none.
        /// </summary>
        public MaterialImage MaterialImage
        {
            get
            {
                if (ImageName == null)
                {
                    return MaterialImage.GetFallBackImage(ShortName);
                }
                if (MaterialImage.IsFallBackImageName(ImageName))
                {
                    return MaterialImage.GetFallBackImage(ImageName);
                }
                var info = WorkParamsInfo.Default;
                return info == null ? null : info.MaterialImages.FirstOrDefault(i => i.Name == ImageName);
            }
        }

        public bool IsMaterialPropertySet(MaterialProperty property)
        {
            return GetMaterialParameterForProperty(property) != null;
        }

        public MaterialParameter GetMaterialParameterForProperty(MaterialProperty property)
        {
            return _materialParameters.FirstOrDefault(p => MaterialProperty.SameProperty(p.MaterialProperty, property));
        }

        public override string ToString()
        {
            return ShortName;
        }
    }

    /// <summary>
    /// A property materials can have, such as a shade; its short name is its key.
    /// </summary>
    [Serializable]
    public class MaterialProperty
    {
        public string ShortName { get; set; }

        public string Description
        {
            get { return ConfigBase.Describe("MaterialParam_", ShortName); }
        }

        internal static bool SameProperty(MaterialProperty a, MaterialProperty b)
        {
            return ReferenceEquals(a, b) || (a != null && b != null && a.ShortName == b.ShortName);
        }
    }

    /// <summary>
    /// The values one material has for one material property, grouped in categories.
    /// </summary>
    [Serializable]
    public class MaterialParameter
    {
        private List<TextualMaterialParameterValue> _values = new List<TextualMaterialParameterValue>();
        private List<Category> _categoryList = new List<Category>();

        public MaterialProperty MaterialProperty { get; set; }

        public Material Material { get; set; }

        public IList<TextualMaterialParameterValue> Values
        {
            get { return _values; }
            set { _values = value == null ? new List<TextualMaterialParameterValue>() : new List<TextualMaterialParameterValue>(value); }
        }

        public TextualMaterialParameterValue DefaultValue { get; set; }

        /// <summary>
        /// The parameter's categories, among them always the categories its values are in.
        /// </summary>
        public IList<Category> CategoryList
        {
            get
            {
                foreach (var category in _values.Select(v => v.Category).Where(c => c != null && !_categoryList.Contains(c)))
                {
                    _categoryList.Add(category);
                }
                return _categoryList;
            }
        }
    }

    /// <summary>
    /// One value of a material parameter, in a category.
    /// </summary>
    [Serializable]
    public class TextualMaterialParameterValue
    {
        public string ShortName { get; set; }

        public string Description
        {
            get { return ConfigBase.Describe("MaterialParamValue_", ShortName); }
        }

        public MaterialParameter Parameter { get; set; }

        public Category Category { get; set; }
    }

    /// <summary>
    /// A group of material parameter values. Each parameter has a default category of its own.
    /// Categories of the same short name are equal, as the material form matches them by short
    /// name, also when it asks whether a parameter's categories hold the default category.
    /// </summary>
    [Serializable]
    public class Category
    {
        internal const string DefaultCategoryName = "Default";

        private List<TextualMaterialParameterValue> _values = new List<TextualMaterialParameterValue>();

        /// <summary>
        /// A new default category, so that value short names of one parameter do not clash
        /// with another's.
        /// </summary>
        public static Category DefaultCategory
        {
            get { return new Category { ShortName = DefaultCategoryName }; }
        }

        public string ShortName { get; set; }

        public string Description
        {
            get { return ConfigBase.Describe("Category_", ShortName); }
        }

        /// <summary>
        /// The parameter the category was last added to.
        /// </summary>
        public MaterialParameter Parameter { get; set; }

        public IList<TextualMaterialParameterValue> Values
        {
            get { return _values; }
            set { _values = value == null ? new List<TextualMaterialParameterValue>() : new List<TextualMaterialParameterValue>(value); }
        }

        public override bool Equals(object obj)
        {
            var other = obj as Category;
            return other != null && other.ShortName == ShortName;
        }

        public override int GetHashCode()
        {
            return ShortName == null ? 0 : ShortName.GetHashCode();
        }
    }
}
