// Small working replacement of the maker's DentalConfig library.
using System;
using System.IO;

namespace DentalConfig
{
    public static class ErrorReporting
    {
        /// <summary>
        /// Writes the exception to the console and appends it to error.log beside the program.
        /// </summary>
        public static void HandleException(Exception exception)
        {
            var text = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, exception, Environment.NewLine);
            Console.Error.WriteLine(text);
            try
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"), text);
            }
            catch (Exception logError)
            {
                Console.Error.WriteLine("The error log could not be written: " + logError.Message);
            }
        }
    }
}
