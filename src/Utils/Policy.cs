/*
 * AllowDelete is true as soon as the process's command-line argument array has any entry, false
 * only when it is empty.
 */
using System;

namespace WorkParamConfigTool.Utils
{
    public class Policy
    {
        public static Boolean AllowDelete
        {
            get
            {
                var args = System.Environment.GetCommandLineArgs();
                foreach (var arg in args)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
