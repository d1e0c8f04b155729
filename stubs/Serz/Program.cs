// Stand-in for Train Simulator Classic's Serz.exe, which converts the game's binary files
// (Scenario.bin) to XML and back. The stand-in's binary form is "SERZ" followed by the
// deflate-compressed XML:
//   Serz.exe "source.bin" /:"target.xml"      binary to XML
//   Serz.exe "source.xml" /bin:"target.bin"   XML to binary
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Serz
{
    public static class Program
    {
        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("SERZ");

        public static int Main(string[] args)
        {
            if (args.Length != 2 || !(args[1].StartsWith("/:") || args[1].StartsWith("/bin:")))
            {
                Console.Error.WriteLine("usage: Serz source.bin /:target.xml | Serz source.xml /bin:target.bin");
                return 1;
            }
            string source = args[0];
            string target = args[1].Substring(args[1].IndexOf(':') + 1).Trim('"');
            try
            {
                if (args[1].StartsWith("/bin:"))
                    ToBinary(source, target);
                else
                    ToXml(source, target);
                Console.WriteLine("Serz: " + source + " -> " + target);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Serz: " + ex.Message);
                return 2;
            }
        }

        private static void ToBinary(string xmlFile, string binFile)
        {
            using (var output = File.Create(binFile))
            {
                output.Write(Magic, 0, Magic.Length);
                using (var deflate = new DeflateStream(output, CompressionMode.Compress))
                using (var input = File.OpenRead(xmlFile))
                {
                    input.CopyTo(deflate);
                }
            }
        }

        /// <summary>
        /// Real Serz files follow SERZ with their own binary encoding, not deflate, so they are not
        /// read as XML here.
        /// </summary>
        private static void ToXml(string binFile, string xmlFile)
        {
            using (var input = File.OpenRead(binFile))
            {
                var header = new byte[Magic.Length];
                if (input.Read(header, 0, header.Length) != header.Length || Encoding.ASCII.GetString(header) != "SERZ")
                    throw new InvalidDataException(binFile + " is no serialized file");
                using (var deflate = new DeflateStream(input, CompressionMode.Decompress))
                using (var output = File.Create(xmlFile))
                {
                    deflate.CopyTo(output);
                }
            }
        }
    }
}
