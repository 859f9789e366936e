/*
 * Holds a display name, icon sprite and numeric id for a pickable object.
 */
using UnityEngine;

public class Item : MonoBehaviour {

    public string iName;
    public Sprite iIcon;
    public int iID;

}
