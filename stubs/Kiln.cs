// A stand-in for the mod host's API, which can't be had.

namespace Kiln;

public delegate void PreTickHandler(in TickInfo tick);

public readonly record struct TickInfo(int Step);

public sealed class TickEvents
{
    public event PreTickHandler Pre;

    public void Run(int step) => Pre?.Invoke(new TickInfo(step));
}

public sealed class ModContext
{
    public string DataDirectory { get; init; }
    public TickEvents Tick { get; } = new();
}

public abstract class Mod
{
    public ModContext Context { get; init; }

    public abstract void OnLoad();
}

public static class Log
{
    public static void Info(string message) => System.Console.WriteLine(message);
}
