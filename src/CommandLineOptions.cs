using System;
using System.Linq;

namespace WorkParamConfigTool
{
    /// <summary>
    /// The switches of the command-line modes, read from the process's arguments and matched
    /// without regard to case.
    /// </summary>
    static class CommandLineOptions
    {
        public static bool GenerateDependentParamTranslation { get { return IsSet("/generateDependentParamTranslation"); } }
        public static bool GenerateAllRecoInfos { get { return IsSet("/generateAllRecoInfos"); } }
        public static bool GenerateRecoTypeList { get { return IsSet("/generateRecoTypeList"); } }
        public static bool GenerateMaterialList { get { return IsSet("/generateMaterialList"); } }
        public static bool GenerateMaterialParameters { get { return IsSet("/generateMaterialParameters"); } }
        public static bool GenerateNumericConstructionParameters { get { return IsSet("/generateNumericConstructionParameters"); } }

        /// <summary>
        /// True when any of the CSV lists is asked for.
        /// </summary>
        public static bool IsGenerationRequired
        {
            get
            {
                return GenerateAllRecoInfos || GenerateRecoTypeList || GenerateMaterialList
                    || GenerateMaterialParameters || GenerateNumericConstructionParameters;
            }
        }

        /// <summary>
        /// The arguments that follow /workParamsHelper, or null when the switch is not given.
        /// </summary>
        public static string[] WorkParamsHelperArgs
        {
            get
            {
                var args = Environment.GetCommandLineArgs();
                var index = Array.FindIndex(args, a => Matches(a, "/workParamsHelper"));
                return index < 0 ? null : args.Skip(index + 1).ToArray();
            }
        }

        private static bool IsSet(string option)
        {
            return Environment.GetCommandLineArgs().Any(a => Matches(a, option));
        }

        private static bool Matches(string argument, string option)
        {
            return string.Equals(argument, option, StringComparison.OrdinalIgnoreCase);
        }
    }
}
