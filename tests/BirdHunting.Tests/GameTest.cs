using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh stand-in, DataCentre's initial values and an empty progress
/// folder of its own.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "BirdHuntingTests", Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Host.Reset(dataPath);
        typeof(DataCentre).TypeInitializer.Invoke(null, null);
    }

    public void Dispose()
    {
        if (Directory.Exists(dataPath))
        {
            Directory.Delete(dataPath, true);
        }
    }
}
