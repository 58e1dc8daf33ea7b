/*
 * Exposes the shared PlayerManager, start position and player index through a static instance set
 * in Awake.
 */
using UnityEngine;

public class NetworkController : MonoBehaviour
{
    public static NetworkController instance;
    public PlayerManager PlayerManager { get; set; }
    public Transform StartPosition;
    public int playerIndex = 1;

    private void Awake()
    {
        instance = this;
    }
}
