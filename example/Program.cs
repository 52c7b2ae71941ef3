using System;

namespace Example
{
    public static class Program
    {
        // dotnet run --project example [-- SCENE]: plays SCENE (MainMenu by default) with the commands
        // read from standard input.
        public static void Main(string[] args)
        {
            var host = new Host(Console.WriteLine);
            host.Start(args.Length > 0 ? args[0] : "MainMenu");
            host.Run(Console.In);
        }
    }
}
