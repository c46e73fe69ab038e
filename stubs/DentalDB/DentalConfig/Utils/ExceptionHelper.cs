// Small working replacement of the maker's DentalConfig library.
using System;
using System.Text;

namespace DentalConfig.Utils
{
    public static class ExceptionHelper
    {
        /// <summary>
        /// The message of the exception and of each inner exception, one per line.
        /// </summary>
        public static string GetExceptionMessageIncludingInnerExceptions(this Exception exception)
        {
            var builder = new StringBuilder();
            for (var current = exception; current != null; current = current.InnerException)
            {
                if (builder.Length > 0)
                {
                    builder.AppendLine();
                }
                builder.Append(current.Message);
            }
            return builder.ToString();
        }
    }
}
