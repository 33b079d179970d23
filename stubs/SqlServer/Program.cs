// Stand-in for Microsoft SQL Server, which these machines can't have: a TDS server on loopback that keeps
// each database in an SQLite file (its .MDF) and answers what the library sends, from its own state.
// Usage: mono SqlServer.exe [port (1433)] [data folder (./data)] [machine name (this machine's)]
using System;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string dataFolder = args.Length > 1 ? args[1] : "data";
            string machineName = args.Length > 2 ? args[2] : null;
            var server = new Server(port, dataFolder, machineName);
            server.Start();
            Console.WriteLine("SQL Server stand-in for {0} listening on {1}, data in {2}", server.MachineName, server.Address, server.DataFolder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
