// One test a job, on example/'s static scene, so all in one class.
using System.Linq;
using Mirror;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    [Fact]
    public void GenerateGridLaysCheckerboardAndReplacesOldTiles()
    {
        Scene.GenerateGrid(2, 3);
        var first = Scene.Tiles;
        // Generating twice lets the check below see what became of the first batch.
        Scene.GenerateGrid(2, 3);
        var tiles = Scene.Tiles;
        Assert.Equal(["0:0", "0:1", "0:2", "1:0", "1:1", "1:2"], tiles.Select(t => t.gameObject.name));
        Assert.Equal(["Cell1", "Cell2", "Cell1", "Cell2", "Cell1", "Cell2"], tiles.Select(t => t.gameObject.tag));
        Assert.Equal([new(0, 0, 0), new(0, 0, 2), new(0, 0, 3), new(2, 0, 0), new(2, 0, 2), new(2, 0, 3)], tiles.Select(t => t.localPosition));
        Assert.All(first, t => Assert.Null(t.parent));
        // Scene is static, so the Floor stays destroyed for any test that runs after this one.
        Object.DestroyImmediate(Scene.Floor);
        Assert.Throws<System.IndexOutOfRangeException>(() => Scene.GenerateGrid(2, 3));
    }

    [Fact]
    public void JoiningClientsGetNamedPlacedAndMarkedPlayers()
    {
        // Connections build up across tests and the program, so only the two added here are
        // checked.
        var before = NetworkServer.connections.Count;
        Scene.Net.StartClient();
        Scene.Net.StartClient();
        var joined = NetworkServer.connections.Values.Skip(before).ToList();
        Assert.Equal(2, joined.Count);
        foreach (var conn in joined)
        {
            var player = conn.identity.transform;
            Assert.Equal($"Player {conn.connectionId}", player.gameObject.name);
            Assert.Equal(0.3f, player.position.y);
            Assert.InRange(player.position.x, 0, 15);
            Assert.InRange(player.position.z, 0, 15);
            // The alpha takes the record's default of 1.
            Assert.Equal(new Color(250, 0, 0), player.Find("Info").Find("Direction").GetComponent<Image>().color);
        }
    }

    [Fact]
    public void LabelTurnsToCamera()
    {
        Scene.Net.StartClient();
        // Ids are count plus one and nothing is removed, so the last value is the client just
        // started.
        var label = NetworkServer.connections.Values.Last().identity.transform.Find("Info");
        Camera.main.transform.position = label.position + new Vector3(5, 0, 0);
        Object.Frame();
        // Through the stub's LookRotation, a yaw of -90 needs a direction with negative x and zero
        // z, such as (-5, 0, 0), the label's position minus the camera's: Atan2(-5, 0) is -90
        // degrees.
        Assert.Equal(-90, label.rotation.eulerAngles.y, 0.001f);
        Assert.Equal(0, label.rotation.eulerAngles.x, 0.001f);
    }
}
