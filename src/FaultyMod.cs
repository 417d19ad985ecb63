using System;
using System.IO;
using Kiln;

namespace SampleFaulty;

// A mod that develops a fault after loading — create the marker file the OnLoad() hint names, and
// every 25th tick thereafter throws.
public sealed class FaultyMod : Mod
{
    /// <summary>
    /// This stays empty until OnLoad runs.
    /// </summary>
    private string _trigger = "";

    public override void OnLoad()
    {
        // A file naming a member the installed build lacks — to exercise a machine-readable
        // missing-member name: the load fails with the member identity `Kiln.StatusLook.Fire`.
        if (File.Exists(Path.Combine(Context.DataDirectory, "missing-member")))
            throw new MissingFieldException("Kiln.StatusLook", "Fire");

        // The path is only stored here; the file is checked on each qualifying tick, so creating
        // it later takes effect without reloading.
        _trigger = Path.Combine(Context.DataDirectory, "fault");
        Directory.CreateDirectory(Context.DataDirectory);
        Context.Tick.Pre += OnPre;
        Log.Info($"sample-faulty: create {_trigger} to make every tick throw");
    }

    private void OnPre(in TickInfo tick)
    {
        // The step check comes first, so the file is probed only on every 25th tick. Steps 25, 50
        // and 75 throw once the file exists, and removing the file stops the faults.
        if (tick.Step % 25 == 0 && File.Exists(_trigger))
            throw new InvalidOperationException($"sample-faulty: deliberate fault at step {tick.Step}");
    }
}
