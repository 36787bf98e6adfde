/*
 * Rebuilds a floor grid in checkerboard order. It first deletes the children of the Floor-tagged
 * object, then fills the grid column by column. Each cell is a copy of a Resources prefab named
 * Cell1 or Cell2, alternating. Cells are spaced by the prefab's mesh size plus an offset and named
 * "x:y" after their grid coordinates.
 */
using UnityEngine;
using Mirror;
using System;

public class GridGenerator : NetworkBehaviour
{
    [SerializeField] private Vector2Int _gridSize;
    [SerializeField] private float _offset;
    [SerializeField] private GameObject _prefab;

    [SerializeField] private Transform _parent;
    /// <summary>
    /// Kept between calls, so a second generation starts with the tile the previous run left here.
    /// </summary>
    int cellNumber = 1;

    [ContextMenu("Generate Grid")]

    public void GenerateGrid(){
        // Needs at least one object tagged Floor, and only the first one found is cleared. New
        // cells go under _parent, which may be a different transform.
        Transform FloorTransform = GameObject.FindGameObjectsWithTag("Floor")[0].transform;

        if(FloorTransform.childCount > 0){
            // The editor runs this outside play mode, where only DestroyImmediate works; it shrinks
            // childCount at once, so the loop goes from the last child.
            for (int i = FloorTransform.childCount - 1; i >= 0; i--)
            {
                DestroyImmediate(FloorTransform.GetChild(i).gameObject);
            }
        }
        Vector3 cellMeshScale = _prefab.GetComponent<MeshRenderer>().bounds.size;
        for (int x = 0; x < _gridSize.x; x++)
        {
            for (int y = 0; y < _gridSize.y; y++)
            {
                // Positions are rounded to whole units: with mesh width 1 and offset 0.1, x=3
                // gives 3.3, which becomes 3.
                Vector3 spawnPos = new Vector3((float)Math.Round( x * (cellMeshScale.x + _offset)), 0, (float)Math.Round(y * (cellMeshScale.z + _offset)));
                // The name is picked before the toggle below, so cellNumber tells which tile this cell
                // gets.
                GameObject CellToClone = (GameObject)Resources.Load("Cell" + cellNumber);
                // The toggle is skipped after a column's last cell when the height is even, so the
                // next column starts on the other tile. With height 4, column 0 is 1,2,1,2 and
                // column 1 is 2,1,2,1.
                if (y == (_gridSize.y - 1))
                {
                    if ((_gridSize.y % 2) == 1)
                    {
                        if (cellNumber == 1)
                        {
                            cellNumber = 2;
                        }
                        else if (cellNumber == 2)
                        {
                            cellNumber = 1;
                        }
                    }
                }
                else
                {
                    if (cellNumber == 1)
                    {
                        cellNumber = 2;
                    }
                    else if (cellNumber == 2)
                    {
                        cellNumber = 1;
                    }
                }
                GameObject o = Instantiate(CellToClone, spawnPos, Quaternion.identity, _parent);
                // Instantiate with a parent treats spawnPos as a world position, so it is set
                // again as a position relative to _parent.
                o.transform.localPosition = spawnPos;
                o.name = $"{x}:{y}";
            }
        }
    }
}
