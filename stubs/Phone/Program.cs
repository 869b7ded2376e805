// The phone as a program: launches the app, prints its screen and reads the user's commands from standard input.
// Usage: dotnet run --project stubs/Phone [-- --app path/to/App.dll]
using System;
using System.IO;
using System.Reflection;
using Xamarin.Essentials;

namespace Phone
{
    public static class Program
    {
        private const string Help = "Commands: tap N | type N text | back | menu | link URL | scan TEXT [FORMAT] | photo FILE | ok | cancel | choose N | notify URL | quit";

        public static void Main(string[] args)
        {
            var app = args.Length == 2 && args[0] == "--app" ? Assembly.LoadFrom(Path.GetFullPath(args[1])) : null;
            using var phone = new Handset(FileSystem.AppDataDirectory);
            Console.WriteLine(Help);
            Show(() => phone.Launch(app));
            string command;
            while ((command = Console.ReadLine()) != null && command.Trim() != "quit")
            {
                if (command.Trim().Length > 0)
                    Show(() => phone.Do(command));
            }
        }

        private static void Show(Func<string> step)
        {
            try
            {
                Console.WriteLine(step());
            }
            catch (Exception e)
            {
                Console.WriteLine($"! {e.GetType().Name}: {e.Message}");
            }
            Console.Write("> ");
        }
    }
}
