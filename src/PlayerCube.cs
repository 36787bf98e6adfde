/*
 * Holds a player's level and stat values as SyncVars, which Mirror copies from the server to
 * clients. When the player starts on a client, it logs every entry in the server's connection
 * table and recolors the Direction image.
 */
using System.Collections.Generic;
using UnityEngine;
using Mirror;
using UnityEngine.UI;

public class PlayerCube : NetworkBehaviour
{
    [Header("SyncedData")]

    [SyncVar]
    public int Actions;

    [Header("Other")]
    public RectTransform ArrowImg;

    public GameObject bulletPrefab;
    [Header("SyncedData")]
    [SyncVar]
    public int LvlActions;

    //You max health
    [SyncVar]
    public int Health;

    [SyncVar]
    public int AddHealthPerHeal;


    [SyncVar]
    public int LvlHealth;

    //How much do you damage
    [SyncVar]
    public int Damage;

    [SyncVar]
    public int LvlDamage;

    [SyncVar]
    public int Cubes;

    //Degree of integrity
    [SyncVar]
    public int CubeDurability;


    [SyncVar]
    public int LvlCubes;


    [SyncVar]
    public int MinersCount;

    [SyncVar]
    public int LvlMiners;


    [SyncVar]
    public int MinePerSecond;

    [SyncVar]
    public int LvlMinePerSecond;

    public override void OnStartClient()
    {
        foreach (KeyValuePair<int, NetworkConnectionToClient> item in NetworkServer.connections)
        {
            Debug.Log(item);
        }

        // Runs here, on the client where this player starts.
        TargetHealed(9);
    }

    /// <summary>
    /// Marked Client, so Mirror skips the body when no client is active. The amount argument does
    /// not affect the result.
    /// </summary>
    [Client]
    public void TargetHealed(int amount)
    {
        // Needs a child named Info with a child named Direction that carries an Image.
        transform.Find("Info").Find("Direction").GetComponent<Image>().color = new Color(250, 0, 0);
    }
}
