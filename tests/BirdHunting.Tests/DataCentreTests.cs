/*
 * Checks that DataCentre progress survives a relaunch: values written by Save, or by a flushed
 * PreviewLabs.PlayerPrefs, come back from the test's own data folder after Host.Reset, and Load
 * leaves alone any field whose key was never written.
 */
using UnityEngine;
using Xunit;

public class DataCentreTests : GameTest
{
    // What Save writes, a fresh store reads back from the file.
    [Fact]
    public void SavedProgressComesBackAfterARestart()
    {
        DataCentre.Coins = 4321;
        DataCentre.UnlockDuckBird_Environment02[3] = true;
        DataCentre.Save();

        // The same dataPath is kept while the host and DataCentre are reset, so only what Save
        // wrote to that folder can bring back 4321.
        Host.Reset(dataPath);
        Restart();
        DataCentre.Load();

        Assert.Equal(4321, DataCentre.Coins);
        Assert.True(DataCentre.UnlockDuckBird_Environment02[3]);
        Assert.False(DataCentre.UnlockDuckBird_Environment02[4]);
    }

    [Fact]
    public void LoadKeepsTheValuesOfKeysThatWereNeverSaved()
    {
        PreviewLabs.PlayerPrefs.SetInt("Coins", 5);
        PreviewLabs.PlayerPrefs.Flush();
        Host.Reset(dataPath);
        // These are set after the reset, away from their initial values; Load must leave them,
        // because only Coins was written to the file.
        DataCentre.BirdHunted = 9;
        DataCentre.UnlockEnvironment[1] = true;

        DataCentre.Load();

        Assert.Equal(5, DataCentre.Coins);
        Assert.Equal(9, DataCentre.BirdHunted);
        Assert.True(DataCentre.UnlockEnvironment[1]);
    }
}
