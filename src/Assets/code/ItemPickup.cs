/*
 * Each frame, pressing F casts a ray up to 5 units from the player's first child along its forward
 * direction, filtered by the serialized layer mask. Any object hit is passed to the
 * InventoryManager on the GameManager-tagged object.
 */
using UnityEngine;

public class ItemPickup : MonoBehaviour {

    private GameObject GameManager;
    private PlayerInteraction PlayerInteraction;
    private GameObject player;

    [SerializeField]
    private LayerMask layer;
    private GameObject item;
    private InventoryManager InventoryManager;

    void Awake() {
        GameManager = GameObject.FindGameObjectWithTag("GameManager");
        player = GameObject.FindGameObjectWithTag("Player");
        // Needs objects tagged GameManager and Player in the scene, or these lookups fail with a
        // null reference.
        PlayerInteraction = GameManager.GetComponent<PlayerInteraction>();
        InventoryManager = GameManager.GetComponent<InventoryManager>();
    }


    // Update is called once per frame
    void Update () {
        Pickup();
	}

    void Pickup() { 
     if(Input.GetKeyDown("f")) {
        Debug.Log("Runing Raycast");
        item = PlayerInteraction.RunRayCast(true, player.transform.GetChild(0).transform.position, player.transform.GetChild(0).transform.forward, 5,layer);
            if (item != null) {
                // Expects the hit object to carry an Item component, or this line throws before
                // AddToSlot runs.
                Debug.Log(item.GetComponent<Item>().iName);
                InventoryManager.AddToSlot(item);
            }
            else {
                Debug.Log("Nothing Found!");
            }
     }
    }



}
