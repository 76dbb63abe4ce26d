// Stand-in for the minimap package's item: the component that shows its object's icon on the minimap.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    // Takes the icon off the minimap: the item removes itself from its object.
    public void DestroyItem(bool immediate)
    {
        Destroy(this);
    }
}
