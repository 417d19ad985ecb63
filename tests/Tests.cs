/*
 * Checks FaultyMod through the stub Kiln types. The first test captures console output from
 * OnLoad, then raises ticks before, during and after a fault file exists. The second expects a
 * missing-member file to make loading throw.
 */
#:package xunit.v3@3.2.2
#:project ../src/SampleFaulty.csproj

using Kiln;
using SampleFaulty;
using Xunit;

public class FaultyModTests
{
    private static FaultyMod Make(string dir) => new() { Context = new ModContext { DataDirectory = dir } };

    [Fact]
    public void LoadsThenFaultsWhileTheFileExists()
    {
        var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        var mod = Make(dir);
        var output = new StringWriter();
        Console.SetOut(output);
        mod.OnLoad();
        var fault = Path.Combine(dir, "fault");
        Assert.Contains(fault, output.ToString());

        var tick = mod.Context.Tick;
        tick.Run(25);
        // File.Create throws if the directory is absent, and this test never makes it, so OnLoad
        // must.
        File.Create(fault).Dispose();
        // Step 24 passes with the file present while step 50 throws, so faulting depends on the
        // step too.
        tick.Run(24);
        Assert.Throws<InvalidOperationException>(() => tick.Run(50));
        File.Delete(fault);
        tick.Run(75);
    }

    [Fact]
    public void LoadFailsNamingTheMissingMember()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        File.Create(Path.Combine(dir, "missing-member")).Dispose();
        var error = Assert.Throws<MissingFieldException>(Make(dir).OnLoad);
        Assert.Contains("Kiln.StatusLook.Fire", error.Message);
    }
}
