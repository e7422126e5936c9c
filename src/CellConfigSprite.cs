using UnityEngine;

public class CellConfigSprite : MonoBehaviour
{
    public CellConfig config;

    public void SetConfig(CellConfig cellConfig)
    {
        config = cellConfig;
    }

    /// <summary>
    /// Cells are 26 units wide, x to the right and y downward.
    /// </summary>
    public void SetPosition(int x, int y)
    {
        transform.localPosition = new Vector3(x * 26, -y * 26, 0);
    }
}
