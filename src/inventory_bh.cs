using UnityEngine;

// the inventory: open while its object is active
public class inventory_bh : MonoBehaviour
{
    /// <summary>
    /// The point that shown items fly to.
    /// </summary>
    public GameObject show_item_position;
}
