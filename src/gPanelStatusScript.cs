/*
 * Decides whether one weapon's panel is active by reading that weapon's property array from the
 * shared preference object. WeaponCode picks the array. Plain codes read one set of arrays, and
 * codes ending in SV read a parallel set. A value above zero at element 3 sets panelActive.
 * reloadActive only ever turns the flag on, so once it is true it stays true until other code
 * clears it.
 */
using UnityEngine;

public class gPanelStatusScript : MonoBehaviour {

	/// <summary>
	/// Starts false; in this class only reloadActive changes it, and only to true.
	/// </summary>
	public bool panelActive=false;
	public bool ifNonActiveViewNextPanel=false;
	public GameObject BuyPanel = null;
	public GameObject WeaponGameObject = null;
	public bool HandgunWeapon = false;

    public string WeaponPath;
    public string WeaponCode;

	private GamePreferenceScript GP_Script = null;

	// Use this for initialization
	void Start () {
        // Finds the preference object by name. reloadActive reads it, so Start must run first or
        // that method hits a null reference.
        GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}
	
	/// <summary>
	/// Call this after the weapon arrays on the preference object change, to refresh panelActive.
	/// An unmatched WeaponCode leaves the flag as it is.
	/// </summary>
	public void reloadActive(){
		// Codes are matched exactly and case-sensitively, so a misspelt inspector string matches
		// no case and does nothing.
		switch (WeaponCode)
		{
		case "Handgun":
			// Each property array needs at least four elements, since index 3 is the only one
			// checked. Example: a value of 1 sets panelActive, while 0 or a negative value leaves
			// it unchanged.
			if(GP_Script.HandgunProperties[3] > 0){
				panelActive = true;
			}
			break;
        case  "Shotgun":
			// This is the same test as Handgun, run against the Shotgun array. Every case below
			// has this shape and differs only in which array it reads.
			if(GP_Script.ShotgunProperties[3] > 0){
				panelActive = true;
			}
            break;
        case  "CrossBow":
			if(GP_Script.CrossBowProperties[3] > 0){
				panelActive = true;
			}
            break;
        case  "Assault":
			if(GP_Script.AssaultProperties[3] > 0){
				panelActive = true;
			}
            break;
        case  "Revolver":
			if(GP_Script.RevolverProperties[3] > 0){
				panelActive = true;
			}
            break;
        case  "Sniper":
			if(GP_Script.SniperProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "Famas":
			if(GP_Script.FamasProperties[3] > 0){
				panelActive = true;
			}
		break;
        // The code HandP22 reads HandgunP22Properties, so a code string and its array name need
        // not match.
        case  "HandP22":
			if(GP_Script.HandgunP22Properties[3] > 0){
				panelActive = true;
			}
		break;
        case  "M249":
			if(GP_Script.M249Properties[3] > 0){
				panelActive = true;
			}
		break;
        case  "MusketoonL":
			if(GP_Script.MusketoonLProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "MusketoonS":
			if(GP_Script.MusketoonSProperties[3] > 0){
				panelActive = true;
			}
		break;
        // ShotM4 likewise reads ShotgunM4Properties.
        case  "ShotM4":
			if(GP_Script.ShotgunM4Properties[3] > 0){
				panelActive = true;
			}
		break;
        case  "Uzi":
			if(GP_Script.UziProperties[3] > 0){
				panelActive = true;
			}
		break;
        // The codes from Bat onward use the same index-3 test.
        case  "Bat":
			if(GP_Script.BatProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "Axe":
			if(GP_Script.AxeProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "Shovel":
			if(GP_Script.ShovelProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "ChainSaw":
			if(GP_Script.ChainSawProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "Katana":
			if(GP_Script.KatanaProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "BroadSword":
			if(GP_Script.BroadSwordProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "Butchers":
			if(GP_Script.ButchersProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "CrowBar":
			if(GP_Script.CrowBarProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "GolfClub":
			if(GP_Script.GolfClubProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "M9Knife":
			if(GP_Script.M9KnifeProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "Machete":
			if(GP_Script.MacheteProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "NailBat":
			if(GP_Script.NailBatProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "ParingKnife":
			if(GP_Script.ParingKnifeProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "PickAxe":
			if(GP_Script.PickAxeProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "Pipe":
			if(GP_Script.PipeProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "SledgeHammer":
			if(GP_Script.SledgeHammerProperties[3] > 0){
				panelActive = true;
			}
		break;
        case  "WoodHammer":
			if(GP_Script.WoodHammerProperties[3] > 0){
				panelActive = true;
			}
		break;



		// SV codes read the separate PropertiesSV arrays. The plain and SV forms of a weapon
		// therefore keep their own values and are tested independently.
		case "HandgunSV":
				if(GP_Script.HandgunPropertiesSV[3] > 0){
					panelActive = true;
				}
				break;
		case  "ShotgunSV":
					if(GP_Script.ShotgunPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "CrossBowSV":
					if(GP_Script.CrossBowPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "AssaultSV":
					if(GP_Script.AssaultPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "RevolverSV":
					if(GP_Script.RevolverPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "SniperSV":
					if(GP_Script.SniperPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "FamasSV":
					if(GP_Script.FamasPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		// HandP22SV reads HandgunP22PropertiesSV, which mirrors the plain HandP22 mapping.
		case  "HandP22SV":
					if(GP_Script.HandgunP22PropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "M249SV":
					if(GP_Script.M249PropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "MusketoonLSV":
					if(GP_Script.MusketoonLPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "MusketoonSSV":
					if(GP_Script.MusketoonSPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "ShotM4SV":
					if(GP_Script.ShotgunM4PropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "UziSV":
					if(GP_Script.UziPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		// AK74SV has no plain counterpart among the cases above, so AK74 without the suffix
		// matches nothing.
		case  "AK74SV":
					if(GP_Script.AK74PropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		// The G-suffixed codes from AssaultGSV to SubMachinegunGSV read their own GPropertiesSV
		// arrays, not the ones used by the unsuffixed SV codes.
		case  "AssaultGSV":
					if(GP_Script.AssaultGPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "HandgunGSV":
					if(GP_Script.HandgunGPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "RevolverGSV":
					if(GP_Script.RevolverGPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "ShotgunGSV":
					if(GP_Script.ShotgunGPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "SniperGSV":
					if(GP_Script.SniperGPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		// SubMachinegunGSV has no matching plain case or unsuffixed SV case.
		case  "SubMachinegunGSV":
					if(GP_Script.SubMachinegunGPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		// From BatSV on, each SV code mirrors a plain code above.
		case  "BatSV":
					if(GP_Script.BatPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "AxeSV":
					if(GP_Script.AxePropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "ShovelSV":
					if(GP_Script.ShovelPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "ChainSawSV":
					if(GP_Script.ChainSawPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "KatanaSV":
					if(GP_Script.KatanaPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "BroadSwordSV":
					if(GP_Script.BroadSwordPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "ButchersSV":
					if(GP_Script.ButchersPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "CrowBarSV":
					if(GP_Script.CrowBarPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "GolfClubSV":
					if(GP_Script.GolfClubPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "M9KnifeSV":
					if(GP_Script.M9KnifePropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "MacheteSV":
					if(GP_Script.MachetePropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "NailBatSV":
					if(GP_Script.NailBatPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "ParingKnifeSV":
					if(GP_Script.ParingKnifePropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "PickAxeSV":
					if(GP_Script.PickAxePropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "PipeSV":
					if(GP_Script.PipePropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		case  "SledgeHammerSV":
					if(GP_Script.SledgeHammerPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;
		// This is the last case and there is no default, so adding a weapon means adding both a
		// case here and its array on the preference object.
		case  "WoodHammerSV":
					if(GP_Script.WoodHammerPropertiesSV[3] > 0){
						panelActive = true;
					}
				break;



		}
	}

}
