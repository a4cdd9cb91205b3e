/*
 * Backs a shop button that unlocks one weapon for a price. WeaponCode picks which per-weapon int
 * array on the shared GamePreferenceScript is used, and element 3 of that array is read as the
 * owned flag. checkAndMovePanel reads that flag and, when it is above zero, switches straight to
 * the weapon's panel. OnClick deducts WeaponCost from Z_Money, writes 1 into the same element and
 * does the same panel switch. Start must cache the preference script before either method runs,
 * and OnClick saves on both the success and the failure path.
 */
using UnityEngine;

public class gButtonBuyWeaponScript : MonoBehaviour
{
    /// <summary>
    /// Panel brought to the local origin once the weapon counts as owned, both after a purchase and
    /// when checkAndMovePanel finds the flag already set.
    /// </summary>
    public GameObject GoToOriginalWeaponPanel;
    /// <summary>
    /// Panel that holds this button; it is pushed back to z 300 whenever GoToOriginalWeaponPanel is
    /// brought forward.
    /// </summary>
    public GameObject MyParentPanel;
    /// <summary>
    /// Must carry a gPanelStatusScript; its panelActive flag is set true only along paths where a
    /// case for WeaponCode actually matched.
    /// </summary>
    public GameObject WeaponTypeRootPanel;
    /// <summary>
    /// Price subtracted from Z_Money. A balance exactly equal to it is enough, so 100 money buys a
    /// 100 weapon and leaves 0.
    /// </summary>
    public int WeaponCost = 100;
    /// <summary>
    /// Must equal one of the case labels exactly, since a string switch compares ordinally and is
    /// case-sensitive. The empty default matches no case, so no owned flag is ever read or written
    /// for it.
    /// </summary>
    public string WeaponCode = string.Empty;

    /// <summary>
    /// Cached once by Start; every weapon flag, the money balance, the survival-mode flag and the
    /// save call go through this one instance.
    /// </summary>
    private GamePreferenceScript GP_Script;


    /// <summary>
    /// If no active object named PlayerPreferenceObject exists, Find returns null and the
    /// GetComponent call throws, leaving GP_Script null so both entry points below fail on first
    /// use.
    /// </summary>
    void Start()
    {
        GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
    }


    /// <summary>
    /// Not a Unity message, so it runs only when invoked from outside this class, and only after
    /// Start. It reads the owned flag for WeaponCode and, when the flag is positive, does the same
    /// panel switch as a successful purchase; otherwise every panel stays where it is.
    /// </summary>
    public void checkAndMovePanel()
    {
        // Starts at 0 so that a WeaponCode matching no case is treated as not owned.
        int worryValue = 0;

        // Each code maps to one array, and element 3 is the owned flag in every array used here.
        // Codes ending in SV pick survival-mode arrays, so the normal and survival copies of a
        // weapon are owned separately.
        switch (WeaponCode)
        {
            case "Handgun":
                // Each array must hold at least four elements, or indexing 3 throws
                // IndexOutOfRangeException.
                worryValue = GP_Script.HandgunProperties[3];
                break;

            case "CrossBow":
                worryValue = GP_Script.CrossBowProperties[3];
                break;

            case "Assault":
                worryValue = GP_Script.AssaultProperties[3];
                break;

            case "Sniper":
                worryValue = GP_Script.SniperProperties[3];
                break;

            case "Shotgun":
                worryValue = GP_Script.ShotgunProperties[3];
                break;

            case "ChainSaw":
                worryValue = GP_Script.ChainSawProperties[3];
                break;

            case "Katana":
                worryValue = GP_Script.KatanaProperties[3];
                break;

            case "Axe":
                worryValue = GP_Script.AxeProperties[3];
                break;

            case "Shovel":
                worryValue = GP_Script.ShovelProperties[3];
                break;

            case "Bat":
                worryValue = GP_Script.BatProperties[3];
                break;

            case "Famas":
                worryValue = GP_Script.FamasProperties[3];
                break;

            // Here the code and the array name differ: HandP22 reads HandgunP22Properties. In the
            // same way, ShotM4 reads ShotgunM4Properties.
            case "HandP22":
                worryValue = GP_Script.HandgunP22Properties[3];
                break;

            case "M249":
                worryValue = GP_Script.M249Properties[3];
                break;

            case "MusketoonL":
                worryValue = GP_Script.MusketoonLProperties[3];
                break;

            case "MusketoonS":
                worryValue = GP_Script.MusketoonSProperties[3];
                break;

            case "ShotM4":
                worryValue = GP_Script.ShotgunM4Properties[3];
                break;

            case "Uzi":
                worryValue = GP_Script.UziProperties[3];
                break;

            case "BroadSword":
                worryValue = GP_Script.BroadSwordProperties[3];
                break;

            case "Butchers":
                worryValue = GP_Script.ButchersProperties[3];
                break;

            case "CrowBar":
                worryValue = GP_Script.CrowBarProperties[3];
                break;

            case "GolfClub":
                worryValue = GP_Script.GolfClubProperties[3];
                break;

            case "M9Knife":
                worryValue = GP_Script.M9KnifeProperties[3];
                break;

            case "Machete":
                worryValue = GP_Script.MacheteProperties[3];
                break;

            case "NailBat":
                worryValue = GP_Script.NailBatProperties[3];
                break;

            case "ParingKnife":
                worryValue = GP_Script.ParingKnifeProperties[3];
                break;
                
            case "PickAxe":
                worryValue = GP_Script.PickAxeProperties[3];
                break;

            case "Pipe":
                worryValue = GP_Script.PipeProperties[3];
                break;

            case "SledgeHammer":
                worryValue = GP_Script.SledgeHammerProperties[3];
                break;

            case "WoodHammer":
                worryValue = GP_Script.WoodHammerProperties[3];
                break;
                // ------   Survival
            case "HandgunSV":
                // From here the SV cases mirror the base list above in the same order, and each
                // one reads the survival array for the same weapon.
                worryValue = GP_Script.HandgunPropertiesSV[3];
                break;

            case "CrossBowSV":
                worryValue = GP_Script.CrossBowPropertiesSV[3];
                break;

            case "AssaultSV":
                worryValue = GP_Script.AssaultPropertiesSV[3];
                break;

            case "SniperSV":
                worryValue = GP_Script.SniperPropertiesSV[3];
                break;

            case "ShotgunSV":
                worryValue = GP_Script.ShotgunPropertiesSV[3];
                break;

            case "ChainSawSV":
                worryValue = GP_Script.ChainSawPropertiesSV[3];
                break;

            case "KatanaSV":
                worryValue = GP_Script.KatanaPropertiesSV[3];
                break;

            case "AxeSV":
                worryValue = GP_Script.AxePropertiesSV[3];
                break;

            case "ShovelSV":
                worryValue = GP_Script.ShovelPropertiesSV[3];
                break;

            case "BatSV":
                worryValue = GP_Script.BatPropertiesSV[3];
                break;

            case "FamasSV":
                worryValue = GP_Script.FamasPropertiesSV[3];
                break;

            case "HandP22SV":
                // As in the base list, HandP22SV reads HandgunP22PropertiesSV and ShotM4SV reads
                // ShotgunM4PropertiesSV.
                worryValue = GP_Script.HandgunP22PropertiesSV[3];
                break;

            case "M249SV":
                worryValue = GP_Script.M249PropertiesSV[3];
                break;

            case "MusketoonLSV":
                worryValue = GP_Script.MusketoonLPropertiesSV[3];
                break;

            case "MusketoonSSV":
                worryValue = GP_Script.MusketoonSPropertiesSV[3];
                break;

            case "ShotM4SV":
                worryValue = GP_Script.ShotgunM4PropertiesSV[3];
                break;

            case "UziSV":
                worryValue = GP_Script.UziPropertiesSV[3];
                break;

            case "BroadSwordSV":
                worryValue = GP_Script.BroadSwordPropertiesSV[3];
                break;

            case "ButchersSV":
                worryValue = GP_Script.ButchersPropertiesSV[3];
                break;

            case "CrowBarSV":
                worryValue = GP_Script.CrowBarPropertiesSV[3];
                break;

            case "GolfClubSV":
                worryValue = GP_Script.GolfClubPropertiesSV[3];
                break;

            case "M9KnifeSV":
                worryValue = GP_Script.M9KnifePropertiesSV[3];
                break;

            case "MacheteSV":
                worryValue = GP_Script.MachetePropertiesSV[3];
                break;

            case "NailBatSV":
                worryValue = GP_Script.NailBatPropertiesSV[3];
                break;

            case "ParingKnifeSV":
                worryValue = GP_Script.ParingKnifePropertiesSV[3];
                break;
                
            case "PickAxeSV":
                worryValue = GP_Script.PickAxePropertiesSV[3];
                break;

            case "PipeSV":
                worryValue = GP_Script.PipePropertiesSV[3];
                break;

            case "SledgeHammerSV":
                worryValue = GP_Script.SledgeHammerPropertiesSV[3];
                break;

            case "WoodHammerSV":
                worryValue = GP_Script.WoodHammerPropertiesSV[3];
                break;

            // Revolver and its survival copy sit after the survival block. Case order has no
            // effect in a string switch.
            case "Revolver":
                worryValue = GP_Script.RevolverProperties[3];
                break;

            case "RevolverSV":
                worryValue = GP_Script.RevolverPropertiesSV[3];
                break;

            // The GSV codes read their own G arrays, which exist only in the survival set; no
            // base-mode G code is handled.
            case "HandgunGSV":
                worryValue = GP_Script.HandgunGPropertiesSV[3];
                break;

            case "ShotgunGSV":
                worryValue = GP_Script.ShotgunGPropertiesSV[3];
                break;

            case "AssaultGSV":
                worryValue = GP_Script.AssaultGPropertiesSV[3];
                break;

            // This is the one code whose array does not follow its name: UziGSV reads
            // SubMachinegunGPropertiesSV.
            case "UziGSV":
                worryValue = GP_Script.SubMachinegunGPropertiesSV[3];
                break;

            case "SniperGSV":
                worryValue = GP_Script.SniperGPropertiesSV[3];
                break;
        }

        // Any positive value counts as owned, although OnClick only ever writes 1. A value of 0 or
        // below leaves the panels untouched.
        if (worryValue > 0)
        {
            // This is the same flag that OnClick sets inside each matching purchase case.
            WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
            // The panels are switched by position rather than by enabling objects: the button's
            // panel goes back to z 300 while the weapon panel comes to the origin.
            MyParentPanel.transform.localPosition = new Vector3(0.0f, 0.0f, 300.0f);
            GoToOriginalWeaponPanel.transform.localPosition = Vector3.zero;
        }        
    }
    

    /// <summary>
    /// Invoked by the UI event system when the button is clicked. It either charges WeaponCost,
    /// records ownership and switches panels, or shows a caution panel when money is short. The
    /// save at the end runs on both paths.
    /// </summary>
    void OnClick()
    {
        // Trace: with Z_Money 250 and WeaponCost 100 the purchase goes through and leaves 150.
        // With Z_Money 80 the else branch runs and the money is untouched.
        if (GP_Script.Z_Money >= WeaponCost)
        {
            // The money is taken before the owned flag is written. Both changes exist only in
            // memory until the save call at the end of the method.
            GP_Script.Z_Money -= WeaponCost;

            // Uses the same code-to-array mapping as checkAndMovePanel. Writing 1 into element 3
            // makes that method's worryValue > 0 test pass on later calls, so a bought weapon then
            // opens its panel directly.
            switch (WeaponCode)
            {
                case "Sniper":
                    GP_Script.SniperProperties[3] = 1;
                    // panelActive is set inside each case rather than after the switch, so it
                    // changes only for a recognised code.
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Shotgun":
                    GP_Script.ShotgunProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ChainSaw":
                    GP_Script.ChainSawProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Katana":
                    GP_Script.KatanaProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Handgun":
                    GP_Script.HandgunProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "CrossBow":
                    GP_Script.CrossBowProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Revolver":
                    GP_Script.RevolverProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Assault":
                    GP_Script.AssaultProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Axe":
                    GP_Script.AxeProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Shovel":
                    GP_Script.ShovelProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Bat":
                    GP_Script.BatProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Famas":
                    GP_Script.FamasProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                // As in checkAndMovePanel, HandP22 and ShotM4 write HandgunP22Properties and
                // ShotgunM4Properties.
                case "HandP22":
                    GP_Script.HandgunP22Properties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "M249":
                    GP_Script.M249Properties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "MusketoonL":
                    GP_Script.MusketoonLProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "MusketoonS":
                    GP_Script.MusketoonSProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ShotM4":
                    GP_Script.ShotgunM4Properties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Uzi":
                    GP_Script.UziProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "BroadSword":
                    GP_Script.BroadSwordProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Butchers":
                    GP_Script.ButchersProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "CrowBar":
                    GP_Script.CrowBarProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "GolfClub":
                    GP_Script.GolfClubProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "M9Knife":
                    GP_Script.M9KnifeProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Machete":
                    GP_Script.MacheteProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "NailBat":
                    GP_Script.NailBatProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ParingKnife":
                    GP_Script.ParingKnifeProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;
                    
                case "PickAxe":
                    GP_Script.PickAxeProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "Pipe":
                    GP_Script.PipeProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "SledgeHammer":
                    GP_Script.SledgeHammerProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "WoodHammer":
                    GP_Script.WoodHammerProperties[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;
                // -------------------------------- Survival mode
                case "SniperSV":
                    // The survival cases write only the SV arrays, which leaves the base-mode copy
                    // of the same weapon unowned.
                    GP_Script.SniperPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ShotgunSV":
                    GP_Script.ShotgunPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ChainSawSV":
                    GP_Script.ChainSawPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "KatanaSV":
                    GP_Script.KatanaPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "HandgunSV":
                    GP_Script.HandgunPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "CrossBowSV":
                    GP_Script.CrossBowPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "RevolverSV":
                    GP_Script.RevolverPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "AssaultSV":
                    GP_Script.AssaultPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "FamasSV":
                    GP_Script.FamasPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "HandP22SV":
                    GP_Script.HandgunP22PropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "M249SV":
                    GP_Script.M249PropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "MusketoonLSV":
                    GP_Script.MusketoonLPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "MusketoonSSV":
                    GP_Script.MusketoonSPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ShotM4SV":
                    GP_Script.ShotgunM4PropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "UziSV":
                    GP_Script.UziPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "AxeSV":
                    GP_Script.AxePropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "BatSV":
                    GP_Script.BatPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ShovelSV":
                    GP_Script.ShovelPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "BroadSwordSV":
                    GP_Script.BroadSwordPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ButchersSV":
                    GP_Script.ButchersPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "CrowBarSV":
                    GP_Script.CrowBarPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "GolfClubSV":
                    GP_Script.GolfClubPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "M9KnifeSV":
                    GP_Script.M9KnifePropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "MacheteSV":
                    GP_Script.MachetePropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "NailBatSV":
                    GP_Script.NailBatPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ParingKnifeSV":
                    GP_Script.ParingKnifePropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;
                    
                case "PickAxeSV":
                    GP_Script.PickAxePropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "PipeSV":
                    GP_Script.PipePropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "SledgeHammerSV":
                    GP_Script.SledgeHammerPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "WoodHammerSV":
                    GP_Script.WoodHammerPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "HandgunGSV":
                    GP_Script.HandgunGPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "ShotgunGSV":
                    GP_Script.ShotgunGPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "AssaultGSV":
                    GP_Script.AssaultGPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                // As in checkAndMovePanel, UziGSV writes SubMachinegunGPropertiesSV rather than an
                // array named after the code.
                case "UziGSV":
                    GP_Script.SubMachinegunGPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;

                case "SniperGSV":
                    GP_Script.SniperGPropertiesSV[3] = 1;
                    WeaponTypeRootPanel.GetComponent<gPanelStatusScript>().panelActive = true;
                    break;
            }

            // This runs after every affordable click, whatever WeaponCode is, because it sits
            // outside the switch.
            MyParentPanel.transform.localPosition = new Vector3(0.0f, 0.0f, 300.0f);
            GoToOriginalWeaponPanel.transform.localPosition = Vector3.zero;
        }
        else
        {
            // The caution panel depends on the mode: Panel-CannotUpgradeSV in survival mode,
            // Panel-CannotUpgrade otherwise. GameObject.Find returns only active objects, so the
            // named panel must be active or the GetComponent call throws.
            if (GP_Script.nowSurvivalMode)
            {
                GameObject.Find("Panel-CannotUpgradeSV").GetComponent<gPanelCannotUpgradeMessageScript>().ShowCautionMessage();
            }
            else
            {
                GameObject.Find("Panel-CannotUpgrade").GetComponent<gPanelCannotUpgradeMessageScript>().ShowCautionMessage();
            }
        }

        // Because this sits outside the if, a failed purchase also triggers a save. After a
        // success it persists both the lower Z_Money and the new owned flag.
        GP_Script.saveAllDataWithoutStage();
    }

}
