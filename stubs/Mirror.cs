// Stand-in for the Mirror networking library: one process that is server and host client at once.
using UnityEngine;
namespace Mirror;

public class SyncVarAttribute : Attribute { }
// Runs only where a client is active: here always.
public class ClientAttribute : Attribute { }

public class NetworkBehaviour : MonoBehaviour { public virtual void OnStartClient() { } }

public class NetworkConnectionToClient(int connectionId)
{
    public int connectionId = connectionId;
    public GameObject identity;
}

public static class NetworkServer
{
    public static readonly Dictionary<int, NetworkConnectionToClient> connections = [];
    // The host's client sees the object, so its NetworkBehaviours start there.
    public static void Spawn(GameObject obj)
    {
        foreach (var b in obj.components.OfType<NetworkBehaviour>()) b.OnStartClient();
    }
    public static void AddPlayerForConnection(NetworkConnectionToClient conn, GameObject player) => conn.identity = player;
}

public class NetworkManager : MonoBehaviour
{
    NetworkConnectionToClient connection;
    public GameObject playerPrefab;
    public void StartClient()
    {
        connection = new(NetworkServer.connections.Count + 1);
        NetworkServer.connections.Add(connection.connectionId, connection);
        OnClientConnect();
    }
    public virtual void OnClientConnect() => OnServerAddPlayer(connection);
    public virtual void OnServerAddPlayer(NetworkConnectionToClient conn) { }
}
