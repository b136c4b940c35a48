/*
 * Scans with all drives powered, selects the serial given as the first argument, downloads
 * records, and prints each result.
 */
#:project ../src
using ValidatorLibWrapper;

using (var wrapper = new CValidatorLibWrapper())
{
    Console.WriteLine("Scan " + wrapper.Scan(true));
    Console.WriteLine("Select " + wrapper.SelectValidator(UInt32.Parse(args[0])));
    Console.WriteLine("Download " + wrapper.DownloadRecords(true));
}
