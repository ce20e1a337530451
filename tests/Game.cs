using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game's host as its own process in a folder that keeps its saved preferences.</summary>
class Game
{
    public readonly string Folder = Directory.CreateTempSubdirectory("game").FullName;
    public string Output;

    public Game(string savedPrefs = "")
    {
        File.WriteAllText(Path.Combine(Folder, "PlayerPrefs.txt"), savedPrefs);
    }

    public Game Run(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Example.dll"))
        {
            WorkingDirectory = Folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardOutputEncoding = Encoding.UTF8,
        };
        using (Process process = Process.Start(start))
        {
            process.StandardInput.Write(string.Join("\n", commands) + "\n");
            process.StandardInput.Close();
            Output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
        }
        return this;
    }

    /// <summary>The last printed value of a line such as "coins: 5", before the command named.</summary>
    public string Last(string name, string before = null)
    {
        string output = before == null ? Output : Output.Substring(0, Output.IndexOf("> " + before + "\n"));
        return output.Split('\n').Last(l => l.StartsWith(name + ": ")).Substring(name.Length + 2);
    }

    public string[] Shown(string before = null)
    {
        return Last("shown", before).Split(' ');
    }

    /// <summary>Commands, one a line, said the number of times given.</summary>
    public static string Repeat(string commands, int times)
    {
        return string.Join("\n", Enumerable.Repeat(commands, times));
    }

    /// <summary>Takes the six free slots, which builds a deck that can start a fight.</summary>
    public const string FreeDeck = "take 1\ntake 2\ntake 3\ntake 4\ntake 5\ntake 6";
}
