/*
 * Takes one dentalproject or XML file from the command line, extracts its work parameter bytes and
 * writes hash info next to it. Run picks the reader by extension. A dentalproject has its base64
 * archive at /Treatment/WorkParams decoded, and the result is also saved as WorkParamsDB.xml,
 * while an XML file is read byte for byte. Both readers print their error and return null, which
 * Run turns into exit code 1. The SHA-1 and SHA-256 digests are taken over exactly those bytes, so
 * they describe the written WorkParamsDB.xml or the given XML file.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using DentalConfig.Utils;
using DentalDB.DentalObjects.Utils;

namespace WorkParamConfigTool.Utils
{
    class WorkParamsHelper
    {
        internal static void Run(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Please provide dentalproject or workparamdb file as argument.");
                return;
            }

            var inputFileName = args[0];

            // The extension is lowercased, so .DentalProject and .XML match too.
            string ext = Path.GetExtension(inputFileName).ToLowerInvariant();
            byte[] workParams = null;
            switch (ext)
            {
                case ".dentalproject":
                    {
                        workParams = GetWorkParamsFromDentalProject(inputFileName);
                    }
                    break;
                case ".xml":
                    {
                        workParams = GetWorkParamsFromWorkParams(inputFileName);
                        break;
                    }
                default:
                    Console.WriteLine("Unsupported file extension " + ext);
                    return;
            }
            // A file that could not be read was reported above and leaves nothing to hash.
            if (workParams == null)
            {
                Environment.ExitCode = 1;
                return;
            }

            // For a bare file name GetDirectoryName returns an empty string, so the outputs land
            // in the current directory.
            string sourceDir = Path.GetDirectoryName(inputFileName);
            string resultFileName = null;
            var createWorkParamsDBFile = ext == ".dentalproject";
            if (createWorkParamsDBFile)
            {
                try
                {
                    resultFileName = Path.Combine(sourceDir, "WorkParamsDB.xml");
                    File.WriteAllBytes(resultFileName, workParams);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("An error occurred storing work params data.");
                    Console.WriteLine(ExceptionHelper.GetExceptionMessageIncludingInnerExceptions(ex));
                    Environment.ExitCode = 1;
                    return;
                }
            }

            try
            {
                var hashSha1 = SHA1.Create().ComputeHash(workParams);
                var hashSha256 = SHA256.Create().ComputeHash(workParams);

                // Info file name: WorkParamsDB.xml.info for a dentalproject, else the input name
                // plus .info, so case.xml gives case.xml.info in the same folder.
                resultFileName = Path.Combine(sourceDir, createWorkParamsDBFile ?
                    "WorkParamsDB.xml.info"
                    : Path.GetFileName(inputFileName) + ".info");
                var sb = new StringBuilder();
                sb.AppendFormat("sha1 base64: {0}\r\n", Convert.ToBase64String(hashSha1));
                // BitConverter gives dash-separated uppercase pairs such as 0A-FF; removing the
                // dashes and lowercasing yields 0aff.
                sb.AppendFormat("sha1 hex: {0}\r\n", BitConverter.ToString(hashSha1).Replace("-", "").ToLowerInvariant());
                sb.AppendFormat("sha256 base64: {0}\r\n", Convert.ToBase64String(hashSha256));
                sb.AppendFormat("sha256 hex: {0}\r\n", BitConverter.ToString(hashSha256).Replace("-", "").ToLowerInvariant());
                // WriteAllText replaces any info file already there.
                File.WriteAllText(resultFileName, sb.ToString());
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred storing work params data info.");
                Console.WriteLine(ExceptionHelper.GetExceptionMessageIncludingInnerExceptions(ex));
                Environment.ExitCode = 1;
            }
        }

        public static byte[] GetWorkParamsFromWorkParams(string fileName)
        {
            try
            {
                // The bytes come back unchanged, so the hash covers the file exactly as stored,
                // including any byte order mark and line endings.
                return File.ReadAllBytes(fileName);
            }
            catch
            {
                Console.WriteLine("An error occurred loading  file:" + fileName);
            }
            return null;
        }

        public static byte[] GetWorkParamsFromDentalProject(string fileName)
        {
            XDocument doc = null;
            try
            {
                // PreserveWhitespace keeps whitespace inside the element value as written in the
                // file.
                doc = XDocument.Load(fileName, LoadOptions.PreserveWhitespace);
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred loading dentalproject file:" + fileName);
                Console.WriteLine(ExceptionHelper.GetExceptionMessageIncludingInnerExceptions(ex));
                return null;
            }

            XElement element = null;
            string xpath = "/Treatment/WorkParams";
            try
            {
                // XPathSelectElement returns the first match, or null when there is no WorkParams
                // element under a Treatment root.
                element = doc.XPathSelectElement(xpath);
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred catching work params data from path:" + xpath);
                Console.WriteLine(ExceptionHelper.GetExceptionMessageIncludingInnerExceptions(ex));
                return null;
            }

            byte[] workParamsFromDentalProject = null;
            try
            {
                // When the path matched nothing, element is null; the exception from reading Value
                // is caught here and reported as a parse error.
                workParamsFromDentalProject = StringUtils.ConvertBase64ArchiveToBytes(element.Value, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred parsing work params data.");
                Console.WriteLine(ExceptionHelper.GetExceptionMessageIncludingInnerExceptions(ex));
                return null;
            }

            return workParamsFromDentalProject;
        }
    }
}
