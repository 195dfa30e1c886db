using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test lays its scene out with the example's own code, in a fresh folder of prefs and saved data,
// and types the lines that a click or key press would.
public class JobTests {

    public JobTests () {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }

    static bool Shown (string name) => Program.Find(name).activeSelf;

    [Fact]
    public void MainMenu () {
        Program.Open("Main Menu");
        Program.Enter("MainMenu Play");
        Assert.Equal("Mode Selection", Application.loadedLevelName);
        Assert.NotNull(Program.Find("ModeSelection"));
    }
}
