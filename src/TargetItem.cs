/*
 * Base for panel items that show a level target. Each Update calls SetNewCount, copies newCount
 * into currentCount, then calls SyncLabels. Subclasses therefore compute newCount first and draw
 * from currentCount afterwards.
 */
using UnityEngine;

public abstract class TargetItem : MonoBehaviour
{
    public UILabel count;
    public UISprite sprite;
    public Color colorZero = Color.red;
    public Color colorMany = Color.green;
    public LevelConfigAbstract currentLevel;
    protected ItemCount virtualItemCount;
    protected int newCount;
    protected int currentCount;

    public abstract void SetNewCount();
    public abstract ItemCount GetVirtualItemCount();
    public abstract void SyncLabels();

    protected void SetSprite(string spriteName)
    {
        sprite.spriteName = spriteName;
    }

    void Update()
    {
        SetNewCount();
        currentCount = newCount;
        SyncLabels();
    }
}
