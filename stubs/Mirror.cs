// Stand-in for Mirror networking: a host in one process, where a [Command] runs where it is called.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mirror;

public record NetworkConnectionToClient(int connectionId);

public class NetworkBehaviour : MonoBehaviour
{
    public NetworkConnectionToClient connectionToClient;
    public virtual void OnStartAuthority() { }
}

public class SyncVarAttribute : System.Attribute
{
    public string hook;
}

public class CommandAttribute : System.Attribute { }

public class SyncList<T> : List<T> { }

public static class NetworkServer
{
    /// <summary>
    /// Unlike Mirror, this Spawn sends nothing to clients; it only sets the owner connection and
    /// calls OnStartAuthority.
    /// </summary>
    public static void Spawn(GameObject obj, NetworkConnectionToClient ownerConnection)
    {
        foreach (var behaviour in obj.components.OfType<NetworkBehaviour>())
        {
            behaviour.connectionToClient = ownerConnection;
            behaviour.OnStartAuthority();
        }
    }

    public static void Destroy(GameObject obj) => Object.Destroy(obj);
}
