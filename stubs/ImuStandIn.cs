// Stand-in for the IMU (a device): writes packets to a serial line at a given rate, as Imu parses
// them: 8 bytes of 255, the module id in ASCII, the message number as a 4-byte float, then one
// 4-byte float per axis, all in machine byte order. The value of axis k in message n is
// value[k] + ramp * n.
//
// Usage: ImuStandIn.exe PORT MODULE_ID RATE_HZ VALUE[,VALUE...] [RAMP] [SKIPPED_MESSAGE_NUMBER]
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

static class ImuStandIn
{
    static int Main(string[] args)
    {
        if (args.Length < 4)
        {
            Console.Error.WriteLine("Usage: ImuStandIn.exe PORT MODULE_ID RATE_HZ VALUE[,VALUE...] [RAMP] [SKIPPED_MESSAGE_NUMBER]");
            return 2;
        }
        string id = args[1];
        double rate = double.Parse(args[2], CultureInfo.InvariantCulture);
        string[] words = args[3].Split(',');
        double[] values = new double[words.Length];
        for (int k = 0; k < words.Length; k++)
            values[k] = double.Parse(words[k], CultureInfo.InvariantCulture);
        double ramp = args.Length > 4 ? double.Parse(args[4], CultureInfo.InvariantCulture) : 0;
        long skip = args.Length > 5 ? long.Parse(args[5], CultureInfo.InvariantCulture) : -1;

        using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
        {
            DateTime start = DateTime.UtcNow;
            for (long n = 1; ; n++)
            {
                if (n != skip)
                {
                    MemoryStream packet = new MemoryStream();
                    for (int i = 0; i < 8; i++)
                        packet.WriteByte(255);
                    byte[] idBytes = Encoding.ASCII.GetBytes(id);
                    packet.Write(idBytes, 0, idBytes.Length);
                    packet.Write(BitConverter.GetBytes((float)n), 0, 4);
                    for (int k = 0; k < values.Length; k++)
                        packet.Write(BitConverter.GetBytes((float)(values[k] + ramp * n)), 0, 4);
                    port.Write(packet.ToArray(), 0, (int)packet.Length);
                    port.Flush();
                }
                // Keeps the rate over time, not per packet; a line that blocked the writes (nobody
                // reading) restarts the schedule instead of bursting what was missed.
                TimeSpan due = TimeSpan.FromSeconds(n / rate) - (DateTime.UtcNow - start);
                if (due > TimeSpan.Zero)
                    Thread.Sleep(due);
                else if (due < TimeSpan.FromSeconds(-1))
                    start = DateTime.UtcNow - TimeSpan.FromSeconds(n / rate);
            }
        }
    }
}
