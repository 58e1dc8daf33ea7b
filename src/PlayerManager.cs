/*
 * Lets the owning client spawn and despawn networked player objects on the server, keeping them in
 * a synced list. When it gains authority, it registers itself with NetworkController. CmdAddPlayer
 * spawns the prefab at the shared start position, owned by the calling client, and CmdRemovePlayer
 * destroys the newest one.
 */
using Mirror;
using UnityEngine;

public class PlayerManager : NetworkBehaviour
{
    public GameObject playerPrefab;
    /// <summary>
    /// Synced list of spawned player objects; removal takes the last entry, so it behaves as a
    /// stack.
    /// </summary>
    private readonly SyncList<GameObject> playersList = new SyncList<GameObject>();

    public override void OnStartAuthority()
    {
        Debug.Log("DEBUG - PlayerManager - OnStartAuthority");
        NetworkController.instance.PlayerManager = this;
    }

    [Command]
    public void CmdAddPlayer()
    {
        Debug.Log("DEBUG - PlayerManager - CmdAddPlayer");
        var spawnPosition = NetworkController.instance.StartPosition;
        Debug.Log("DEBUG - PlayerManager - Pós spawnObj");
        var playerObj = Instantiate(playerPrefab, spawnPosition.position, spawnPosition.rotation);
        Debug.Log("DEBUG - PlayerManager - Pós Instantiate");
        var player = playerObj.GetComponent<PlayerData>();
        Debug.Log("DEBUG - PlayerManager - Pós GetComponent<PlayerData>");
        // Hands out the controller's current counter and then advances it, so successive players
        // get consecutive indices.
        player.playerIndex = NetworkController.instance.playerIndex;
        NetworkController.instance.playerIndex++;

        Debug.Log("DEBUG - PlayerManager - Pré Spawn");
        Debug.Log($"DEBUG - playerObj is null: {playerObj == null}");
        Debug.Log($"DEBUG - connectionToClient is null: {connectionToClient == null}");
        Debug.Log($"DEBUG - connectionToClient.connectionId is null: {connectionToClient.connectionId}");
        NetworkServer.Spawn(playerObj, connectionToClient);
        Debug.Log("DEBUG - PlayerManager - Pós Spawn");

        playersList.Add(playerObj);
        Debug.Log("DEBUG - PlayerManager - Pós Add");
    }
    [Command]
    public void CmdRemovePlayer()
    {
        // Does nothing when no player has been spawned.
        if (playersList.Count == 0) return;
        var playerObj = playersList[playersList.Count - 1];
        playersList.RemoveAt(playersList.Count - 1);
        NetworkServer.Destroy(playerObj);
    }
}
