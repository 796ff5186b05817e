// The example host plays Unity's part: it registers the scenes, starts scene 0 and reads typed commands.
using System;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            var host = new Host();
            host.Start();
            Console.WriteLine("ready; type 'help' for the commands");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                string output = host.Execute(line);
                if (output.Length > 0) Console.WriteLine(output);
                if (UnityEngine.Application.QuitRequested) break;
            }
            UnityEngine.PlayerPrefs.Save();
        }
    }
}
