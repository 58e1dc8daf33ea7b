/*
 * Holds a player number that is synced and logged by a hook on each change, plus an unsynced
 * player index.
 */
using Mirror;
using UnityEngine;
using UnityEngine.UI;

public class PlayerData : NetworkBehaviour
{
    [SyncVar(hook = nameof(OnNumberChangedHook))]
    public int playerNumber;

    private void OnNumberChangedHook(int _old, int _new)
    {
        Debug.Log(name + " - OnNumberChangedHook: " + playerNumber);
    }

    public int playerIndex = 1;
}
