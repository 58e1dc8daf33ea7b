/*
 * Builds a scene with four Rewired players, spawns a PlayerManager owned by connection 1 and opens
 * joining; Main then reads one player id per stdin line and runs one frame in which that player
 * presses JoinGame in the Assignment category.
 */
using Mirror;
using Rewired;
using UnityEngine;

public static class Program
{
    public static void Scene()
    {
        // Ids 0 to 3 are valid; any other id throws in GetPlayer.
        ReInput.players.Players = new() { new Player(), new Player(), new Player(), new Player() };
        var scene = new GameObject();
        scene.AddComponent<NetworkController>().StartPosition = scene.transform;
        scene.AddComponent<UI>();
        scene.AddComponent<PlayersAssignment>();
        var playerPrefab = new GameObject();
        playerPrefab.AddComponent<PlayerData>();
        var manager = new GameObject();
        manager.AddComponent<PlayerManager>().playerPrefab = playerPrefab;
        NetworkServer.Spawn(manager, new NetworkConnectionToClient(1));
        PlayersAssignment.instance.PlayerCanAssign(true);
    }

    public static void Frame(int rewiredPlayerId)
    {
        var player = ReInput.players.GetPlayer(rewiredPlayerId);
        player.pressed = ("Assignment", "JoinGame");
        PlayersAssignment.instance.gameObject.SendMessage("Update");
        // Clearing the press keeps it to this one frame.
        player.pressed = null;
    }

    static void Main()
    {
        Scene();
        for (string line; (line = System.Console.ReadLine()) != null;)
        {
            Frame(int.Parse(line));
        }
    }
}
