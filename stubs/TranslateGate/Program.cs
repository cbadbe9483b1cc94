// Stand-in for the translation gateway server: starts GateServer until Enter or end of input.
// Usage: mono TranslateGate.exe [DATA_DIR] [PREFIX]
using System;
using System.IO;
using System.Threading;

namespace TranslateGate
{
    static class Program
    {
        static void Main(string[] args)
        {
            string strDataDir = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            string strPrefix = args.Length > 1 ? args[1] : "http://officeapi.translate-gate.example:22000/apis/";
            var server = new GateServer(strDataDir, strPrefix);
            server.Start();
            Console.WriteLine("translation gateway stand-in listening on " + strPrefix);
            if (Console.In.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            server.Stop();
        }
    }
}
