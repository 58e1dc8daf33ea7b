/*
 * Turns Rewired players into game players when they press JoinGame, recording each as a PlayerMap
 * whose slot number follows join order. Joining switches that player's Assignment maps off and
 * Default maps on, and PlayerCanAssign toggles Assignment maps for all players. A static field
 * holds the single instance.
 */
using System.Collections.Generic;
using UnityEngine;
using Rewired;

[AddComponentMenu("")]
public class PlayersAssignment : MonoBehaviour
{
    public static PlayersAssignment instance;
    public List<PlayerMap> playersMap = new List<PlayerMap>();

    private void Awake()
    {
        // Keeps the first instance; any later one destroys its own GameObject.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
    }

    void Update()
    {
        for (int i = 0; i < ReInput.players.playerCount; i++)
        {
            if (ReInput.players.GetPlayer(i).GetButtonDown("JoinGame")) AssignNewPlayer(i);
        }
    }

    private void AssignNewPlayer(int rewiredPlayerId)
    {
        // Slots follow join order: with two players mapped, the newcomer gets slot 2 and the name
        // Player3.
        int playerId = playersMap.Count;

        // Assign the joystick to the first open slot
        var rePlayer = ReInput.players.GetPlayer(rewiredPlayerId);
        rePlayer.controllers.maps.SetMapsEnabled(false, "Assignment");
        rePlayer.controllers.maps.SetMapsEnabled(true, "Default");
        playersMap.Add(
            new PlayerMap(
                rewiredPlayerId,
                $"Player{playerId + 1}",
                playerId));

        UI.instance.NotifyNewPlayer(playerId);
        Debug.Log(string.Format("Added Rewired Player id {0}:{1}", playerId, rewiredPlayerId));
    }

    public void PlayerCanAssign(bool value)
    {
        foreach (var player in ReInput.players.Players)
        {
            player.controllers.maps.SetMapsEnabled(value, "Assignment");
        }
    }
}
