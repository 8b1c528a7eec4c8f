/*
 * Downloads the http or https URL in the first argument to the file path in the second, and prints
 * a message on failure. The download runs only if validation returns an empty string; both steps
 * report failure as a message instead of throwing.
 */
using System;
using System.IO;
using System.Net;

namespace FileDownloader
{
    class Program
    {
        static void Main(string[] args)
        {
            string error = ValidateParams(args);
            if (String.IsNullOrEmpty(error))
            {
                error = DownloadFile(args);
                if (!String.IsNullOrEmpty(error))
                    WriteError(error, args);
            }
            else
            {
                WriteError(error, args);
            }
        }

        private static string ValidateParams(string[] args)
        {          
            if (args.Length < 2)
                return "Número de parámetros incorrecto.";

            Uri uriResult;
            bool isOK = Uri.TryCreate(args[0], UriKind.Absolute, out uriResult)
              && (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps);
            if (!isOK)
                return "URL con un formato incorrecto";

            // A name without a dot, such as "out", is rejected.
            if (!Path.GetFileName(args[1]).Contains("."))
                return "Fichero de destino no válido.";

            // A bare name such as "out.zip" has an empty directory part, which Directory.Exists
            // treats as missing, so it is rejected.
            if (!Directory.Exists(Path.GetDirectoryName(args[1])))
                return "El directorio de destino no existe.";

            return "";
        }

        private static string DownloadFile(string[] args)
        {
            string error = "";
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(args[0], args[1]);
                }
            }
            catch (Exception ex) 
            {
                // Any network or file error becomes its message; an empty string means success.
                error = ex.Message;
            }

            return error;
        }

        /// <summary>
        /// args is not used; only the message is printed.
        /// </summary>
        private static void WriteError(string error, string[] args)
        {
            Console.WriteLine(error);
        }
    }
}
