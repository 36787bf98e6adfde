/*
 * Spawns a player object for each new connection at a random spot and registers it with Mirror. X
 * and Z are whole numbers from 0 to 15 and the height is 0.3. The object is named after the
 * connection id.
 */
using Mirror;
using System;
using UnityEngine;

public class NetManager : NetworkManager
{
    int[] randQuaternionValues = new int[4]{0, 90, 180, 270};
    public override void OnServerAddPlayer(NetworkConnectionToClient conn)
    {
        Vector3 randPos = new Vector3(UnityEngine.Random.Range(0, 16), 0.3f, UnityEngine.Random.Range(0, 16));
        GameObject p = GameObject.Instantiate(playerPrefab);
        p.transform.SetPositionAndRotation(randPos, Quaternion.identity);
        p.name = $"Player {conn.connectionId}";
        NetworkServer.Spawn(p);
        NetworkServer.AddPlayerForConnection(conn, p);
    }
    public override void OnClientConnect()
    {
        base.OnClientConnect();
    }
}
