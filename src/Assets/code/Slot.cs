/*
 * Holds one inventory slot's item name, icon and id. It shows the icon on this object's Image and
 * the stack count in its first child's Text, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slot : MonoBehaviour {

    [SerializeField]
    private string itemName;

    [SerializeField]
    private Sprite itemIcon;

    [SerializeField]
    public int itemID;

    public bool hasItem;

    public int stackAmount;

    private Text text;

	// Use this for initialization
	void Awake () {
        text = transform.GetChild(0).GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        SetText();
	}

    private void SetIcon() {
        GetComponent<Image>().sprite = itemIcon;
    }

    private void ClearIcon() {
        // Only called after itemIcon has been nulled, so this sets the Image sprite to null.
        GetComponent<Image>().sprite = itemIcon;
    }

    private void SetText() {
        text.text = stackAmount.ToString();
    }

    public void SetSlotVariables(string name, Sprite icon, int id) {
        this.itemName = name;
        this.itemIcon = icon;
        this.itemID = id;
        hasItem = true;
        SetIcon();
    }

    public void ClearSlotVariables() {
        // With more than one stacked, only the count drops. At one or fewer, name and icon clear,
        // but stackAmount and itemID keep their values.
        if (stackAmount > 1) {
            stackAmount--;
        }
        else {
            this.itemName = null;
            this.itemIcon = null;
            hasItem = false;
            ClearIcon();
        }
    }


}
