/*
 * A static-instance component that logs a one-based join message and asks the shared PlayerManager
 * to add a player.
 */
using UnityEngine;

public class UI : MonoBehaviour
{
    public static UI instance;

    private void Awake()
    {
        instance = this;
    }

    public void NotifyNewPlayer(int playerId)
    {
        Debug.Log($"Player{playerId + 1} joined");
        NetworkController.instance.PlayerManager.CmdAddPlayer();
    }
}
