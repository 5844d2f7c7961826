using UnityEngine;
using Xunit;

public class DataCentreTests : GameTest
{
    // Job 3: what Save writes, a fresh store reads back from the file.
    [Fact]
    public void SavedProgressComesBackAfterARestart()
    {
        DataCentre.Coins = 4321;
        DataCentre.UnlockDuckBird_Environment02[3] = true;
        DataCentre.Save();

        Host.Reset(dataPath);
        typeof(DataCentre).TypeInitializer.Invoke(null, null);
        DataCentre.Load();

        Assert.Equal(4321, DataCentre.Coins);
        Assert.True(DataCentre.UnlockDuckBird_Environment02[3]);
        Assert.False(DataCentre.UnlockDuckBird_Environment02[4]);
    }
}
