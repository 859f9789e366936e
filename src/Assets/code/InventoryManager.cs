/*
 * Stores a picked-up item: a slot already holding its id counts one more, otherwise the first
 * empty slot takes it; the item leaves the scene unless every slot is full.
 */
using UnityEngine;

public class InventoryManager : MonoBehaviour {

    public Slot[] slots;

    public void AddToSlot(GameObject item) {
        Item newItem = item.GetComponent<Item>();
        Slot stack = System.Array.Find(slots, s => s.hasItem && s.itemID == newItem.iID);
        if (stack != null) {
            stack.stackAmount++;
        } else if (System.Array.Find(slots, s => !s.hasItem) is Slot free) {
            free.SetSlotVariables(newItem.iName, newItem.iIcon, newItem.iID);
            free.stackAmount = 1;
        } else {
            Debug.Log("Inventory Full!");
            return;
        }
        Destroy(item);
    }
}
