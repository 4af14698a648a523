// The phone stand-in's console: starts the app and reads typed commands, one a line, from standard
// input, printing the current page after each. Options: --data DIR names the app's data folder.
using quaderia.Host;

string dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "quaderia");
for (int i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--data")
    {
        dataDir = args[i + 1];
    }
}

using var host = new PhoneHost(dataDir, Console.Out);
Console.Write(host.Screen());
string line;
while (!host.HasQuit && (line = Console.ReadLine()) != null)
{
    if (line.Trim().Length == 0)
    {
        continue;
    }
    Console.WriteLine("> " + line);
    string screen = host.Do(line);
    if (!host.HasQuit)
    {
        Console.Write(screen);
    }
}
