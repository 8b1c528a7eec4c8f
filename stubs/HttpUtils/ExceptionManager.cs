// Stand-in for the maker's download library (not available here): only what the tester calls.
using System;

namespace ZALVATIA.Libraries.ClientLibrary.HttpUtils
{
    public static class ExceptionManager
    {
        /// <summary>
        /// Writes the exception to standard error.
        /// </summary>
        public static void Publish(Exception ex)
        {
            Console.Error.WriteLine(ex.ToString());
        }
    }
}
