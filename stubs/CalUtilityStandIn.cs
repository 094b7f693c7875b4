// Stand-in for the calibration compute utility (an outside program) that the calibration starts
// on its calibration data file: it reads the file it is given and writes what it read, row by
// row, to calResult.csv beside it.
//
// Usage: calUtility.exe CALIBRATION_DATA_FILE
using System;
using System.IO;

static class CalUtilityStandIn
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("Usage: calUtility.exe CALIBRATION_DATA_FILE");
            return 2;
        }
        string input = Path.GetFullPath(args[0]);
        string output = Path.Combine(Path.GetDirectoryName(input), "calResult.csv");
        using (StreamWriter writer = new StreamWriter(output))
        {
            foreach (string row in File.ReadAllLines(input))
                writer.WriteLine(row);
        }
        return 0;
    }
}
