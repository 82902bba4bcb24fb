/*
 * Picks a Platform, either the current one when there is no argument or the one named in args[0],
 * and prints its PlatformData row property by property, followed by the global version values.
 */
using System;
using SoulcraftVersionInfo;

/// <summary>
/// Prints one store edition from the table, the current one or the one named on the command
/// line, with the version data.
/// </summary>
class Program
{
    static int Main(string[] args)
    {
        var platform = Platform.Android;
        PlatformData data;
        try
        {
            if (args.Length == 0)
            {
                data = PlatformHelper.GetPlatform();
            }
            else
            {
                // Enum.Parse throws ArgumentException for a name that is not a Platform member; it
                // is caught below, along with an IndexOutOfRangeException from the lookup.
                platform = Enum.Parse<Platform>(args[0]);
                data = PlatformHelper.GetPlatform(platform);
            }
        }
        catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException)
        {
            Console.Error.WriteLine($"no edition named '{args[0]}'");
            return 1;
        }

        // A null row prints a note instead of the properties.
        if (data == null)
            Console.WriteLine($"{platform}: no entry in the edition table");
        else
            foreach (var property in typeof(PlatformData).GetProperties())
                Console.WriteLine($"{property.Name,-30} {property.GetValue(data)}");

        Console.WriteLine($"{"CurrentVersion",-30} {SoulcraftVersion.CurrentVersion}");
        Console.WriteLine($"{"ProtocolVersion",-30} {SoulcraftVersion.ProtocolVersion}");
        Console.WriteLine($"{"IsAdFree",-30} {SoulcraftVersion.IsAdFree}");
        return 0;
    }
}
