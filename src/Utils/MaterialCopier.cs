/*
 * Copies a material under a new short name and gives every work type that uses the source material
 * a matching work definition for the copy. DoCopy refuses to run when the new name is taken. It
 * then clones and saves the material, and walks all work types through the DAO factory.
 * ObjectClone makes the deep copies by serializing to memory and reading the result back.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model;
using DentalDB.Base.WorkParameters.Model.Materials;

namespace WorkParamConfigTool.Utils
{
    public class MaterialCopier
    {
        public static bool DoCopy(string materialSN2Copy, string newMaterialSN, ref string errorMessage, DAOFactory daoFactory)
        {
            errorMessage = "";

            // Create new Material
            IMaterialDAO materialDao = daoFactory.MaterialDAO;

            // The existence check comes first so an existing material is never overwritten; the
            // reason goes back through errorMessage with false.
            var material = materialDao.GetItem(newMaterialSN);
            if (material != null)
            {
                errorMessage = string.Format("Material with short name {0} already exists", newMaterialSN);
                return false;
            }

            var materialToCopy = materialDao.GetItem(materialSN2Copy);
            material = ObjectClone.Clone(materialToCopy);
            material.ShortName = newMaterialSN;
            materialDao.Save(material);

            // now iterate through all WorkTypes and if any has this material as WorkDefinition, make a copy with the new material.
            IWorkTypeDAO worktypeDao = daoFactory.WorkTypeDAO;
            IList<WorkType> workTypes = worktypeDao.GetItems();
            foreach (WorkType item in workTypes)
            {
                WorkDefinition workDefinition = item.GetWorkDefinition(materialSN2Copy);
                if (workDefinition != null)
                {
                    WorkDefinition copiedWorkDefinition = ObjectClone.Clone(workDefinition);
                    // The clone points at the saved copy, not the source material, so both
                    // definitions sit side by side in UsedMaterials.
                    copiedWorkDefinition.Material = material;
                    item.UsedMaterials.Add(copiedWorkDefinition);
                    worktypeDao.Save(item);
                }
            }

            // True even when no work type used the source material.
            return true;
        }
    }

    public static class ObjectClone
    {
        public static T Clone<T>(T RealObject)
        {
            using (Stream objectStream = new MemoryStream())
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(objectStream, RealObject);
                // Rewinds after writing so Deserialize reads from the start; every object in the
                // graph must be serializable or Serialize throws.
                objectStream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(objectStream);
            }
        }
    }
}
