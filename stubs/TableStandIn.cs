// Stand-in for the two-axis rotary table's controller (a device): on a serial line it answers
// RotTable's requests. A request is commands separated by ';' and ended by '\r'; a command may
// start with an axis number, 2 for the inner axis and 1 for the outer one. VE answers a version
// line, MO turns an axis on, OR homes it (moves it to 0), VA sets its velocity, PA moves it to an
// absolute position at that velocity, ST stops it, DV answers its current velocity, TP its
// position, TS one status character ('P' while no axis moves, 'M' while one does) and TE the error
// code, 0. Each answer is one line ended by "\r\n"; all the answers to one request go out in one
// write. The axes move at their velocities in real time.
//
// Usage: TableStandIn.exe PORT
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

static class TableStandIn
{
    class Axis
    {
        public double Pos, Target, Vel = 20;
        public bool On, Moving;
        public DateTime Since = DateTime.UtcNow;

        // Brings the position up to now.
        public void Update()
        {
            DateTime now = DateTime.UtcNow;
            if (Moving)
            {
                double step = Vel * (now - Since).TotalSeconds;
                if (Math.Abs(Target - Pos) <= step)
                {
                    Pos = Target;
                    Moving = false;
                }
                else
                {
                    Pos += Math.Sign(Target - Pos) * step;
                }
            }
            Since = now;
        }

        public void MoveTo(double target)
        {
            Update();
            Target = target;
            Moving = On && Vel > 0 && target != Pos;
        }
    }

    static string Number(double value)
    {
        return value.ToString("0.000", CultureInfo.InvariantCulture);
    }

    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("Usage: TableStandIn.exe PORT");
            return 2;
        }
        Dictionary<int, Axis> axes = new Dictionary<int, Axis> { { 1, new Axis() }, { 2, new Axis() } };
        using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
        {
            StringBuilder request = new StringBuilder();
            byte[] buffer = new byte[256];
            int read;
            while ((read = port.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int b = 0; b < read; b++)
                {
                    char c = (char)buffer[b];
                    if (c != '\r')
                    {
                        request.Append(c);
                        continue;
                    }
                    StringBuilder answer = new StringBuilder();
                    foreach (string command in request.ToString().Split(';'))
                    {
                        foreach (Axis a in axes.Values)
                            a.Update();
                        int i = 0;
                        while (i < command.Length && char.IsDigit(command[i]))
                            i++;
                        int number = i > 0 ? int.Parse(command.Substring(0, i)) : 0;
                        Axis axis = axes.ContainsKey(number) ? axes[number] : null;
                        string name = command.Length >= i + 2 ? command.Substring(i, 2) : "";
                        string value = command.Substring(Math.Min(command.Length, i + 2));
                        bool moving = axes[1].Moving || axes[2].Moving;
                        switch (name)
                        {
                            case "VE": answer.Append("Rotary table controller stand-in 1.0\r\n"); break;
                            case "TS": answer.Append(moving ? "M\r\n" : "P\r\n"); break;
                            case "TE": answer.Append("0\r\n"); break;
                        }
                        if (axis == null)
                            continue;
                        switch (name)
                        {
                            case "MO": axis.On = true; break;
                            case "OR": axis.MoveTo(0); break;
                            case "VA": axis.Vel = Math.Abs(double.Parse(value, CultureInfo.InvariantCulture)); break;
                            case "PA": axis.MoveTo(double.Parse(value, CultureInfo.InvariantCulture)); break;
                            case "ST": axis.Moving = false; break;
                            case "DV": answer.Append(Number(axis.Moving ? Math.Sign(axis.Target - axis.Pos) * axis.Vel : 0) + "\r\n"); break;
                            case "TP": answer.Append(Number(axis.Pos) + "\r\n"); break;
                        }
                    }
                    request.Clear();
                    byte[] bytes = Encoding.ASCII.GetBytes(answer.ToString());
                    port.Write(bytes, 0, bytes.Length);
                    port.Flush();
                }
            }
        }
        return 0;
    }
}
