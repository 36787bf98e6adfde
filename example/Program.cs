// The start, playing the Unity editor's part: builds the scene and prefabs, presses the menu item, connects clients, runs a frame.
using System;
using System.Linq;
using System.Reflection;
using Mirror;
using UnityEngine;
using UnityEngine.UI;

Scene.GenerateGrid(3, 3);
foreach (var tile in Scene.Tiles)
    Console.WriteLine($"{tile.gameObject.name}: {tile.gameObject.tag} at {tile.localPosition}");
Scene.Net.StartClient();
Scene.Net.StartClient();
UnityEngine.Object.Frame();
foreach (var conn in NetworkServer.connections.Values)
{
    var label = conn.identity.transform.Find("Info");
    Console.WriteLine($"{conn.identity.name} at {conn.identity.transform.position}, arrow {label.Find("Direction").GetComponent<Image>().color}, label {label.rotation}");
}

// What the editor would load: the Resources tiles, the grid, the camera, the player prefab and the NetManager.
public static class Scene
{
    public static readonly GameObject Floor = new("Floor") { tag = "Floor" }, MainCamera = new("Main Camera") { tag = "MainCamera" };
    public static readonly GridGenerator Grid = new GameObject("Grid").AddComponent<GridGenerator>();
    public static readonly NetManager Net = new GameObject("NetManager").AddComponent<NetManager>();
    public static Transform[] Tiles => Enumerable.Range(0, Floor.transform.childCount).Select(Floor.transform.GetChild).ToArray();

    static Scene()
    {
        foreach (var name in new[] { "Cell1", "Cell2" })
        {
            var cell = new GameObject(name) { tag = name };
            cell.AddComponent<Cell>();
            cell.AddComponent<MeshRenderer>().bounds = new(new(1, 0.1f, 1));
            Resources.assets[name] = cell;
        }
        Set("_offset", 0.5f);
        Set("_prefab", Resources.Load("Cell1"));
        Set("_parent", Floor.transform);
        MainCamera.AddComponent<Camera>();
        MainCamera.transform.position = new(8, 10, -10);
        var player = new GameObject("Player");
        player.AddComponent<PlayerCube>();
        var info = new GameObject("Info");
        info.AddComponent<PlayerCanvasLookAtCamera>();
        info.transform.SetParent(player.transform);
        var direction = new GameObject("Direction");
        direction.AddComponent<Image>();
        direction.transform.SetParent(info.transform);
        Net.playerPrefab = player;
    }

    // Sets the grid's size in the inspector, then presses "Generate Grid".
    public static void GenerateGrid(int width, int height)
    {
        Set("_gridSize", new Vector2Int(width, height));
        Grid.GenerateGrid();
    }

    static void Set(string field, object value) => typeof(GridGenerator).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Grid, value);
}
