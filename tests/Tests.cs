/*
 * These xUnit tests rebuild the example scene before each test, clearing
 * PlayersAssignment.instance first, and drive it through Frame. They check the player map, the
 * spawned players read by reflection from PlayerManager's private playersList, removal from that
 * list, and random questions drawn from the JSON resource.
 */
using System.Linq;
using System.Reflection;
using Mirror;
using UnityEngine;
using Xunit;
using static Program;

public class Tests
{
    public Tests()
    {
        PlayersAssignment.instance = null;
        Scene();
    }

    /// <summary>
    /// Reads each spawned object's PlayerData.playerIndex in list order through reflection, because
    /// playersList is private.
    /// </summary>
    static int[] SpawnedIndexes() =>
        ((SyncList<GameObject>)typeof(PlayerManager).GetField("playersList", BindingFlags.Instance | BindingFlags.NonPublic)
            .GetValue(NetworkController.instance.PlayerManager)).Select(p => p.GetComponent<PlayerData>().playerIndex).ToArray();

    [Fact]
    public void EachControllerJoinsOnceAndIsSpawned()
    {
        Frame(2);
        // A second press by the same id must add no entry.
        Frame(2);
        Frame(0);
        Assert.Equal(new[] { new PlayerMap(2, "Player1", 0), new PlayerMap(0, "Player2", 1) }, PlayersAssignment.instance.playersMap);
        // Spawned indexes start at 1, while player ids in the map start at 0.
        Assert.Equal(new[] { 1, 2 }, SpawnedIndexes());
    }

    [Fact]
    public void ClosedJoiningTakesNoSlot()
    {
        PlayersAssignment.instance.PlayerCanAssign(false);
        Frame(1);
        Assert.Empty(PlayersAssignment.instance.playersMap);
    }

    [Fact]
    public void RemoveTakesTheLastPlayerAndThenNothing()
    {
        Frame(0);
        Frame(1);
        var manager = NetworkController.instance.PlayerManager;
        manager.CmdRemovePlayer();
        Assert.Equal(new[] { 1 }, SpawnedIndexes());
        manager.CmdRemovePlayer();
        // Removing from an already empty list must not throw.
        manager.CmdRemovePlayer();
        Assert.Empty(SpawnedIndexes());
    }

    [Fact]
    public void RandomQuestionsComeFromTheResource()
    {
        QuestionsService.ReadData();
        var drawn = Enumerable.Range(0, 100).Select(_ => QuestionsService.GetRandomQuestion().text).Distinct().Order();
        Assert.Equal(new[] { "What is 2 + 2?", "What is 3 x 3?", "What is 9 - 4?" }, drawn);
    }
}
