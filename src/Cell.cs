using UnityEngine;

/// <summary>
/// Empty component on the tile prefabs; Start and Update hold no logic.
/// </summary>
public class Cell : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
