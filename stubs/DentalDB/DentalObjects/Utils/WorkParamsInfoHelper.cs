// Small working replacement of the maker's DentalDB library.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using DentalConfig.Utils;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;
using DentalDB.DataAccess.Model;

namespace DentalDB.DentalObjects.Utils
{
    /// <summary>
    /// Reads and writes the database file: one XML document written by DataContractSerializer
    /// that keeps object references, so an object shared by several others stays one object.
    /// </summary>
    public static class WorkParamsInfoHelper
    {
        private static DataContractSerializer CreateSerializer()
        {
            var settings = new DataContractSerializerSettings
            {
                PreserveObjectReferences = true,
                KnownTypes = new[] { typeof(NumericParameterRanged), typeof(NumericParameterEnumerative), typeof(TextualParameter) }
            };
            return new DataContractSerializer(typeof(WorkParamsInfo), settings);
        }

        /// <summary>
        /// Reads the database from the file. A missing file is created empty when
        /// createIfMissing is set and is otherwise an error; a file that cannot be read throws.
        /// With saveChanges the DAOs write every change back to the file.
        /// </summary>
        public static WorkParamsInfo FromFile(string fileName, bool createIfMissing, bool saveChanges)
        {
            var path = ApplicationSettingsProviderBase.NormalizePath(fileName);
            WorkParamsInfo info;
            if (File.Exists(path))
            {
                try
                {
                    using (var stream = File.OpenRead(path))
                    {
                        info = (WorkParamsInfo)CreateSerializer().ReadObject(stream);
                    }
                }
                catch (Exception exception) when (exception is SerializationException || exception is XmlException)
                {
                    throw new InvalidDataException(string.Format("The work parameter database {0} cannot be read.", path), exception);
                }
                info.FileName = saveChanges ? path : null;
            }
            else if (createIfMissing)
            {
                info = new WorkParamsInfo();
                info.FileName = path;
                Save(info);
                info.FileName = saveChanges ? path : null;
            }
            else
            {
                throw new FileNotFoundException(string.Format("The work parameter database {0} does not exist.", path), path);
            }
            return info;
        }

        /// <summary>
        /// Writes the database to its file, when it has one.
        /// </summary>
        internal static void Save(WorkParamsInfo info)
        {
            if (string.IsNullOrEmpty(info.FileName))
            {
                return;
            }

            // Serialized in memory first, so a failure leaves the file as it was.
            using (var buffer = new MemoryStream())
            {
                CreateSerializer().WriteObject(buffer, info);
                var directory = Path.GetDirectoryName(Path.GetFullPath(info.FileName));
                Directory.CreateDirectory(directory);
                File.WriteAllBytes(info.FileName, buffer.ToArray());
            }
        }
    }
}
