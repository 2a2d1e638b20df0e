using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : Scene {
    [Fact]
    public void StartGameLaysMinLevelsAndGoesActive () {
        example.Command ("click Play");

        Level[] levels = Object.FindObjectsOfType<Level> ();
        Assert.Equal (game.minLevels, levels.Length);
        Assert.Equal (new float[] { 4, 8 }, levels.Select (l => l.transform.position.y));
        Assert.Equal (GameState.Active, GlobalParams.GAME_STATE);
        Assert.Equal (0, Settings.Score);
    }
}
