/*
 * Holds inspector references to three shop panels and has no behaviour of its own.
 */
using UnityEngine;

public class gPanelShopSelectScript : MonoBehaviour {
    public GameObject GoldBuyPanel = null;
    public GameObject LifeBuyPanel = null;
    public GameObject AdvRemovePanle = null;

}
