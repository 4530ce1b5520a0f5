// Does the host program's part: where the practice software calls Covid19Zertifikat.Show through
// COM, this example calls it directly and saves the PDF that comes back.
using DGCClient.Interop;
using DGCClient.Models;
using System;
using System.IO;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// Windows Forms and COM code run on this thread expect a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // Nine arguments are required and the tenth, PdfPath, is optional; fewer than nine
            // prints the usage line and exits with code 2.
            if (args.Length < 9)
            {
                Console.WriteLine("Usage: Host.exe ServerAddress ServerPort ClientId ClientName IsDevMode Name Vorname Geburtsdatum Kennung [PdfPath]");
                return 2;
            }

            // int.Parse and bool.Parse throw on text such as "80a" or "yes", so such input ends in
            // an unhandled exception, not exit code 2.
            var context = new Covid19ZertifikatContext
            {
                ServerAddress = args[0],
                ServerPort = int.Parse(args[1]),
                ClientId = args[2],
                ClientName = args[3],
                IsDevMode = bool.Parse(args[4]),
                Name = args[5],
                Vorname = args[6],
                Geburtsdatum = args[7],
                Kennung = args[8],
            };

            var result = new Covid19Zertifikat().Show(0, context);
            if (result == null)
            {
                Console.WriteLine("No certificate came back.");
                return 1;
            }

            // Without a tenth argument the PDF is named after the transaction id in the current
            // directory; an existing file is overwritten.
            var path = args.Length > 9 ? args[9] : result.TransactionId + ".pdf";
            File.WriteAllBytes(path, result.PdfBytes);
            Console.WriteLine("PDF: " + Path.GetFullPath(path));
            Console.WriteLine("TransactionId: " + result.TransactionId);
            return 0;
        }
    }
}
