#:project ../src/SampleFaulty.csproj

// Does the host's part: loads the mod on `data` and raises steps 1 to 100.
using Kiln;
using SampleFaulty;

var mod = new FaultyMod { Context = new ModContext { DataDirectory = "data" } };
try
{
    mod.OnLoad();
}
catch (Exception e)
{
    Console.Error.WriteLine($"load failed: {e.Message}");
    return 1;
}
for (var step = 1; step <= 100; step++)
{
    try
    {
        mod.Context.Tick.Run(step);
    }
    catch (Exception e)
    {
        Console.Error.WriteLine(e.Message);
    }
}
return 0;
