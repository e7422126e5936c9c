// Small replacement for the NGUI widgets and tools the scripts use; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour { public string text; public Color color; }
public class UISprite : MonoBehaviour { public string spriteName; }
public class UISlider : MonoBehaviour { public float value; }

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject child = new GameObject();
        foreach (Component c in prefab.components)
            if (!(c is Transform)) c.CopyTo(child);
        child.transform.parent = parent.transform;
        return child;
    }

    public static void DestroyImmediate(GameObject gameObject) { gameObject.transform.parent = null; }
}
