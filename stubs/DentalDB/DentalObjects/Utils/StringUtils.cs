// Small working replacement of the maker's DentalDB library.
using System;
using System.IO;
using System.IO.Compression;

namespace DentalDB.DentalObjects.Utils
{
    public static class StringUtils
    {
        /// <summary>
        /// Decodes base64 text holding a GZip archive and returns the bytes the archive holds.
        /// With allowPlainData, decoded bytes that are not a GZip archive are returned as they
        /// are; without it they are an error (InvalidDataException).
        /// </summary>
        public static byte[] ConvertBase64ArchiveToBytes(string base64Archive, bool allowPlainData)
        {
            var archive = Convert.FromBase64String(base64Archive);
            var isGZip = archive.Length >= 2 && archive[0] == 0x1f && archive[1] == 0x8b;
            if (!isGZip)
            {
                if (allowPlainData)
                {
                    return archive;
                }
                throw new InvalidDataException("The data is not a GZip archive.");
            }

            using (var input = new GZipStream(new MemoryStream(archive), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                input.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
