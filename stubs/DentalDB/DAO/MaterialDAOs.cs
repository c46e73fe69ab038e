// Small working replacement of the maker's DentalDB library.
using System.Collections.Generic;
using System.Linq;
using DentalDB.Base.WorkParameters.Model.Materials;
using DentalDB.DataAccess.Model;
using DentalDB.DentalObjects.Utils;

namespace DentalDB.Base.WorkParameters.DAO
{
    public interface IMaterialDAO : IListDAO<Material>
    {
    }

    public class MaterialDAO : ListDAO<Material>, IMaterialDAO
    {
        public MaterialDAO(WorkParamsInfo info)
            : base(info, info.Materials, "material")
        {
        }

        protected override string KeyOf(Material item)
        {
            return item.ShortName;
        }

        /// <summary>
        /// Saves the material after pointing its parts at the shared objects of the database.
        /// </summary>
        public override void Save(Material item)
        {
            Relink(item, Info);
            base.Save(item);
        }

        /// <summary>
        /// Points the material's parameters at the stored material properties (by short name),
        /// and puts each value into its category's values, which a new short name is checked
        /// against.
        /// </summary>
        internal static void Relink(Material material, WorkParamsInfo info)
        {
            foreach (var parameter in material.MaterialParameters)
            {
                parameter.Material = material;
                var property = info.MaterialProperties.FirstOrDefault(p => MaterialProperty.SameProperty(p, parameter.MaterialProperty));
                if (property != null)
                {
                    parameter.MaterialProperty = property;
                }

                foreach (var value in parameter.Values)
                {
                    value.Parameter = parameter;
                    if (value.Category != null && !value.Category.Values.Contains(value))
                    {
                        value.Category.Values.Add(value);
                    }
                }
            }
        }
    }

    public class MaterialPropertyDAO : ListDAO<MaterialProperty>
    {
        public MaterialPropertyDAO(WorkParamsInfo info)
            : base(info, info.MaterialProperties, "material property")
        {
        }

        protected override string KeyOf(MaterialProperty item)
        {
            return item.ShortName;
        }

        /// <summary>
        /// False, with a message naming them, when materials use the property.
        /// </summary>
        public bool CanRemove(MaterialProperty property, out string message)
        {
            var users = Info.Materials.Where(m => m.IsMaterialPropertySet(property)).Select(m => m.ShortName).ToList();
            if (users.Count == 0)
            {
                message = string.Empty;
                return true;
            }
            message = string.Format("The material property \"{0}\" cannot be removed, it is used by the materials: {1}",
                property.ShortName, string.Join(", ", users));
            return false;
        }
    }

    /// <summary>
    /// The custom material images, keyed by name.
    /// </summary>
    public class MaterialImageDAO : ListDAO<MaterialImage>
    {
        public MaterialImageDAO(WorkParamsInfo info)
            : base(info, info.MaterialImages, "material image")
        {
        }

        protected override string KeyOf(MaterialImage item)
        {
            return item.Name;
        }

        /// <summary>
        /// An image of a stored name and the same content counts as stored.
        /// </summary>
        protected override bool IsStored(MaterialImage item)
        {
            return Items.Any(i => i.Name == item.Name && i.Base64Content == item.Base64Content);
        }

        /// <summary>
        /// Saves each image, then writes the file once.
        /// </summary>
        public void Save(IEnumerable<MaterialImage> images)
        {
            foreach (var image in images)
            {
                Store(image);
            }
            WorkParamsInfoHelper.Save(Info);
        }
    }

    /// <summary>
    /// The material list layout; the database holds one.
    /// </summary>
    public class MaterialListLayoutDAO : ListDAO<MaterialListLayout>
    {
        public MaterialListLayoutDAO(WorkParamsInfo info)
            : base(info, info.MaterialListLayouts, "material list layout")
        {
        }

        protected override string KeyOf(MaterialListLayout item)
        {
            return "MaterialListLayout";
        }
    }
}
