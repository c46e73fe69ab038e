/*
 * Each test copies the built program, its DentalDB library and its Config and Languages folders
 * into a fresh temp folder. It seeds the database file there through a DAO factory, launches the
 * program under mono with one command-line switch and checks the files and output it leaves. xUnit
 * creates a new instance per test, so the constructor builds the folder and Dispose removes it.
 * Run stores the process exit code in a shared field, so a test reads _exitCode right after the
 * Run it is checking.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using DentalConfig;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.Base.WorkParameters.Model;
using DentalDB.Base.WorkParameters.Model.Materials;
using DentalDB.Base.WorkParameters.Model.Treatment.Parameters;
using DentalDB.DentalObjects.Model.Treatment.Parameters.Dependent;
using DentalDB.DentalObjects.Utils;
using Xunit;

namespace WorkParamConfigTool.Tests
{
    /// <summary>
    /// Runs the built program in a temp folder that holds a copy of it and its database.
    /// </summary>
    public class CommandLineTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps each test's folder unique, so tests running side by side never share a
        /// program copy or a database.
        /// </summary>
        private readonly string _app = Path.Combine(Path.GetTempPath(), "wpct-app-" + Guid.NewGuid().ToString("N"));
        private readonly string _db;
        /// <summary>
        /// Tests save objects through this factory before running the program, and then read the
        /// database file. So they rely on each save having reached the file when Run starts.
        /// </summary>
        private readonly DAOFactory _dao;
        /// <summary>
        /// Holds only the exit code of the latest Run; each call overwrites it.
        /// </summary>
        private int _exitCode;

        public CommandLineTests()
        {
            // The test output folder, where the build placed the program, the library and the
            // Config and Languages folders that get copied.
            var output = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(_app);
            foreach (var file in new[] { "WorkParamConfigTool.exe", "DentalDB.dll" })
            {
                File.Copy(Path.Combine(output, file), Path.Combine(_app, file));
            }
            foreach (var folder in new[] { "Config", "Languages" })
            {
                Directory.CreateDirectory(Path.Combine(_app, folder));
                foreach (var file in Directory.GetFiles(Path.Combine(output, folder)))
                {
                    File.Copy(file, Path.Combine(_app, folder, Path.GetFileName(file)));
                }
            }
            _db = Path.Combine(_app, "WorkParamsDB.xml");
            _dao = DAOFactory.CreateFromWorkParams(WorkParamsInfoHelper.FromFile(_db, true, true));
        }

        public void Dispose()
        {
            // An IOException is ignored so that a file still in use does not fail a test that
            // already passed; other exceptions still propagate.
            try { Directory.Delete(_app, true); } catch (IOException) { }
        }

        private string Run(string workingDirectory, params string[] args)
        {
            // Arguments are joined with single spaces and not quoted, so each argument must be
            // free of spaces.
            var start = new ProcessStartInfo("mono", Path.Combine(_app, "WorkParamConfigTool.exe") + " " + string.Join(" ", args))
            {
                WorkingDirectory = workingDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // Asks mono to map paths case-insensitively and to accept Windows-style separators.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(start))
            {
                // Reading starts before the wait, so a program that fills the output pipe cannot
                // block while the test waits for it to exit.
                var output = process.StandardOutput.ReadToEndAsync();
                // Waits at most 60000 ms, that is 60 seconds, then kills the process and fails the
                // test.
                if (!process.WaitForExit(60000))
                {
                    process.Kill();
                    Assert.Fail("the program did not exit: " + string.Join(" ", args));
                }
                _exitCode = process.ExitCode;
                return output.Result;
            }
        }

        private static void AssertHashes(string infoFile, byte[] data)
        {
            var lines = File.ReadAllLines(infoFile);
            // BitConverter gives "AB-CD"; removing the dashes and lowering the case turns that
            // into "abcd".
            Func<byte[], string> hex = hash => BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            // Assert.Contains over the lines needs a whole line to match, prefix included.
            Assert.Contains("sha1 hex: " + hex(SHA1.Create().ComputeHash(data)), lines);
            Assert.Contains("sha256 hex: " + hex(SHA256.Create().ComputeHash(data)), lines);
            Assert.Contains("sha256 base64: " + Convert.ToBase64String(SHA256.Create().ComputeHash(data)), lines);
        }

        [Fact]
        public void GenerateWorkParamsInfoWritesHashesOfTheDatabase()
        {
            // Saving one work type gives the database file content to hash.
            _dao.WorkTypeDAO.Save(new WorkType { ShortName = "Crown" });

            Run(_app, "/generateWorkParamsInfo");

            AssertHashes(_db + ".info", File.ReadAllBytes(_db));
        }

        [Fact]
        public void ChecksumModesExitWithAFailureCodeWhenTheDatabaseCannotBeRead()
        {
            // With the database gone, both switches must exit with code 1 and must write no .info
            // file.
            File.Delete(_db);

            Assert.Contains("An error occurred", Run(_app, "/generateWorkParamsInfo"));
            Assert.Equal(1, _exitCode);
            Run(_app, "/workParamsHelper", _db);
            Assert.Equal(1, _exitCode);
            Assert.False(File.Exists(_db + ".info"));
        }

        [Fact]
        public void GenerateDependentParamTranslationWritesTheDependentKeysIntoTheWorkingDirectory()
        {
            // Builds a two-level chain: Shade's value A1 carries Tone, and Tone's value Light
            // carries Depth, whose parent is Tone.
            var shade = new TextualParameter { ShortName = "Shade" };
            var a1 = new ParamTextValue { ShortName = "A1", Parameter = shade };
            shade.ParameterList.Add(a1);
            shade.DefaultValue = a1;
            var tone = new DependentTextualParameter { ShortName = "Tone" };
            var light = new DependentParamTextValue { ShortName = "Light" };
            tone.AddDependentValue(light, a1);
            var depth = new DependentTextualParameter { ShortName = "Depth", ParentDependent = tone };
            depth.AddDependentValue(new DependentParamTextValue { ShortName = "Deep" }, light);
            light.ValueGroup.AddDependentParameter(depth);
            shade.DependentParameterList.Add(tone);
            _dao.WorkParameterDAO.Save(shade);
            // A working directory separate from the program folder shows that the output goes to
            // the working directory.
            var cwd = Directory.CreateDirectory(Path.Combine(_app, "cwd")).FullName;

            Run(cwd, "/generateDependentParamTranslation");

            // Single fails unless exactly one translation file was written.
            var file = Directory.GetFiles(cwd, "default_params_translation_*.xml").Single();
            List<Translation> translations;
            using (var stream = File.OpenRead(file))
            {
                translations = (List<Translation>)ConfigBase.GetXmlSerializer(typeof(List<Translation>)).Deserialize(stream);
            }
            // Keys are dotted paths from the top dependent parameter, with each parameter before
            // its values and depth taken first.
            Assert.Equal(new[] { "DependentParam_Tone", "DependentParamValue_Tone.Light", "DependentParam_Tone.Depth", "DependentParamValue_Tone.Depth.Deep" },
                translations.Select(t => t.Key));
        }

        [Fact]
        public void CsvSwitchesWriteTheirLists()
        {
            _dao.WorkTypeDAO.Save(new WorkType { ShortName = "Crown" });
            _dao.MaterialDAO.Save(new Material { ShortName = "Zr" });
            _dao.MaterialPropertyDAO.Save(new MaterialProperty { ShortName = "Shade" });
            _dao.WorkParameterDAO.Save(new NumericParameterRanged { ShortName = "Thickness", MaxValue = 1, StepSize = 0.1 });
            // Margin is saved but must not appear in constructionparams.csv, which is expected to
            // hold only Thickness.
            _dao.WorkParameterDAO.Save(new TextualParameter { ShortName = "Margin" });
            var csv = Path.Combine(_app, "csv");

            Run(_app, "/generateAllRecoInfos");

            // Each line is the translation key and the short name, separated by a semicolon and
            // ended by CRLF.
            Assert.Equal("RecoType_Crown;Crown\r\n", File.ReadAllText(Path.Combine(csv, "recotypes.csv")));
            Assert.Equal("Material_Zr;Zr\r\n", File.ReadAllText(Path.Combine(csv, "materials.csv")));
            Assert.Equal("MaterialParam_Shade;Shade\r\n", File.ReadAllText(Path.Combine(csv, "materialparams.csv")));
            Assert.Equal("ConstructionParam_Thickness;Thickness\r\n", File.ReadAllText(Path.Combine(csv, "constructionparams.csv")));

            // Removing the folder first shows that /generateMaterialList creates it again and
            // writes only materials.csv.
            Directory.Delete(csv, true);
            Run(_app, "/generateMaterialList");

            Assert.Equal(new[] { "materials.csv" }, Directory.GetFiles(csv).Select(Path.GetFileName));
        }

        [Fact]
        public void WorkParamsHelperExtractsTheDatabaseOfADentalProject()
        {
            _dao.WorkTypeDAO.Save(new WorkType { ShortName = "Crown" });
            var data = File.ReadAllBytes(_db);
            var archive = new MemoryStream();
            // leaveOpen is true, so disposing the gzip stream flushes it while the memory stream
            // stays readable for ToArray.
            using (var zip = new GZipStream(archive, CompressionMode.Compress, true))
            {
                zip.Write(data, 0, data.Length);
            }
            var folder = Directory.CreateDirectory(Path.Combine(_app, "case")).FullName;
            var project = Path.Combine(folder, "case.dentalproject");
            // The project holds the gzipped database as base64 inside Treatment/WorkParams.
            File.WriteAllText(project, "<Treatment><WorkParams>" + Convert.ToBase64String(archive.ToArray()) + "</WorkParams></Treatment>");
            File.WriteAllText(Path.Combine(folder, "case.txt"), "");

            Run(_app, "/workParamsHelper", project);
            var unsupported = Run(_app, "/workParamsHelper", Path.Combine(folder, "case.txt"));

            Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "WorkParamsDB.xml")));
            AssertHashes(Path.Combine(folder, "WorkParamsDB.xml.info"), data);
            Assert.Contains("Unsupported file extension", unsupported);
            // The four files are the project, case.txt, WorkParamsDB.xml and its .info file. The
            // unsupported file led to nothing being written.
            Assert.Equal(4, Directory.GetFiles(folder).Length);
        }
    }
}
