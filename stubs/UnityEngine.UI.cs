// Stand-in for Unity's UI module: the Image whose colour PlayerCube sets.
namespace UnityEngine.UI;

public class Image : MonoBehaviour { public Color color; }
