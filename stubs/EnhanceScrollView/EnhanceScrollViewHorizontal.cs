// Replacement for the EnhanceScrollView carousel that the menus use: it holds its items, centres
// item startCenterIndex when it starts, and centres an item when that item is clicked. The
// centre item is told it is selected and has the highest depth, 1; depth falls off with the
// distance from the centre.
using UnityEngine;

public class EnhanceScrollViewHorizontal : MonoBehaviour
{
    public EnhanceItemHorizontal[] items;
    public int startCenterIndex;
    public int depthFactor = 5;

    void Start()
    {
        foreach (EnhanceItemHorizontal item in items)
        {
            item.scrollView = this;
            item.StartItem();
        }
        SetCenterItem(items[startCenterIndex]);
    }

    public void SetCenterItem(EnhanceItemHorizontal centerItem)
    {
        // Farthest first, so the centre item is the last to take its depth.
        int center = System.Array.IndexOf(items, centerItem);
        for (int distance = items.Length - 1; distance >= 0; distance--)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (System.Math.Abs(i - center) == distance)
                {
                    items[i].ApplyState(1f - distance / (float)items.Length, depthFactor, items.Length, distance == 0);
                }
            }
        }
    }
}
