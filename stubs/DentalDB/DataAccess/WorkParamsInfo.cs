// Small working replacement of the maker's DentalDB library.
using System;
using System.Collections.Generic;
using DentalDB.Base.WorkParameters.Model;
using DentalDB.Base.WorkParameters.Model.Materials;
using DentalDB.Base.WorkParameters.Model.Treatment;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;

namespace DentalDB.DataAccess.Model
{
    /// <summary>
    /// The whole work parameter database in memory. WorkParamsInfoHelper reads it from and
    /// writes it to its file.
    /// </summary>
    [Serializable]
    public class WorkParamsInfo
    {
        private static WorkParamsInfo _default = new WorkParamsInfo();

        [NonSerialized]
        private string _fileName;

        internal List<WorkType> WorkTypes = new List<WorkType>();
        internal List<AParameter> WorkParameters = new List<AParameter>();
        internal List<Material> Materials = new List<Material>();
        internal List<MaterialProperty> MaterialProperties = new List<MaterialProperty>();
        internal List<MaterialImage> MaterialImages = new List<MaterialImage>();
        internal List<MaterialListLayout> MaterialListLayouts = new List<MaterialListLayout>();
        internal List<JobCustomInfoField> JobCustomInfoFields = new List<JobCustomInfoField>();
        internal List<TextualTreatmentParameter> TreatmentParameters = new List<TextualTreatmentParameter>();

        /// <summary>
        /// The database the program works on; an empty one kept in memory until a file is
        /// loaded.
        /// </summary>
        public static WorkParamsInfo Default
        {
            get { return _default; }
            set { _default = value; }
        }

        /// <summary>
        /// The file changes are written to; null keeps them in memory only.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
    }
}
