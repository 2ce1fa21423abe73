// Stand-in for the eCLR runtime library, the table's I/O and the ProConOS runtime on the PLC.
using System;
using System.Iec61131Lib;
using System.Linq;

namespace System.Iec61131Lib
{
    public class PROGRAM : Attribute { }
    public class FUNCTION_BLOCK : Attribute { }
    public struct __CSS { }
}

namespace ProConOS_eCLR
{
    public class AXIS
    {
        public bool ENABLE, FAULT, HOMED, ZEROED;
        public double POS, ANGLE;
        public bool STAT => ENABLE && !FAULT;
        public void Home() { if (STAT) (POS, HOMED) = (0, true); }
        public void Zero() { if (STAT) (ANGLE, ZEROED) = (0, true); }
        public void Move(double pos, double angle) { if (STAT && HOMED && ZEROED) (POS, ANGLE) = (pos, angle); }
    }

    public static class IO
    {
        public static double X_BALL, Y_BALL;
        public static AXIS FWD = new(), MID = new(), DEF = new(), GOL = new();
        public static AXIS[] RODS = { FWD, MID, DEF, GOL };
    }

    public static class ProConOS
    {
        public static Main Start()
        {
            var main = new Main();
            foreach (var f in typeof(Main).GetFields().Where(f => f.IsDefined(typeof(FUNCTION_BLOCK), false)))
                f.SetValue(main, Activator.CreateInstance(f.FieldType));
            main.__Init();
            return main;
        }

        public static void Main()
        {
            var main = Start();
            for (string line; (line = Console.ReadLine()) != null;)
            {
                foreach (var nv in line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(w => w.Split('=')))
                {
                    var path = nv[0].Split('.');
                    object o = path.Length > 1 ? typeof(IO).GetField(path[0]).GetValue(null) : main;
                    var f = o.GetType().GetField(path[^1]) ?? typeof(IO).GetField(path[0]);
                    f.SetValue(o, Convert.ChangeType(nv[1], f.FieldType));
                }
                main.__Process();
                Console.WriteLine(string.Join(" ", typeof(Main).GetFields().Where(f => f.FieldType == typeof(bool))
                    .Select(f => $"{f.Name}={f.GetValue(main)}").Concat(IO.RODS.Select(r => $"{r.POS}/{r.ANGLE}"))));
            }
        }
    }
}
