/*
 * Drives one upgrade button in a shop screen. It reads a stat chosen by TargetProperty and
 * TargetIntCode from the shared GamePreferenceScript, shows that stat on a label, and on click
 * either asks for confirmation or shows a caution panel. Start finds the preference object, and a
 * one-second coroutine then fills the label through CheckMaxValue. OnClick checks money first and
 * the cap second, and only when both pass does it hand this button's GameObject to the root
 * panel's ShowAskMessage. PayMoneyAndUpgrade takes UpgradeCost, changes the same stat that
 * CheckMaxValue reads, refreshes the label and saves all data.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One instance per button. Its inspector fields choose which stat it targets, what it costs and
/// where it caps, so many buttons can share this script.
/// </summary>
public class gButtonUpgradeGoToAskScript : MonoBehaviour {

	/// <summary>
	/// Selects the switch case in both CheckMaxValue and PayMoneyAndUpgrade. Matching is exact and
	/// case-sensitive, so "handgun" matches nothing. When no case matches, CheckMaxValue returns
	/// true and leaves the label alone, while PayMoneyAndUpgrade still deducts UpgradeCost and
	/// saves.
	/// </summary>
	public string TargetProperty;
	/// <summary>
	/// Index into whichever per-weapon array the chosen case uses. It must be within that array's
	/// bounds, or the indexing throws IndexOutOfRangeException. The scalar cases (Stamina,
	/// MaxHealth, DamageCut, their SV forms, Advert and PlayCount) ignore it.
	/// </summary>
	public int TargetIntCode;
	
	/// <summary>
	/// Passed unchanged as the first argument of ShowAskMessage; this script never reads it.
	/// </summary>
	public GameObject TypeRoot;
	/// <summary>
	/// Must carry a gPanelUpgradeRootControlScript, because OnClick calls GetComponent on it and
	/// uses the result directly.
	/// </summary>
	public GameObject UpgradeRootPanel;
	/// <summary>
	/// Must carry a UILabel. Every matched case writes the current stat value, or a fixed status
	/// word for the advert case, into its text.
	/// </summary>
	public GameObject ViewCurrentStatusLabel;
	
	/// <summary>
	/// Price compared with GP_Script.Z_Money and then subtracted from it. A cost equal to the
	/// balance is allowed: with 100 money and a cost of 100, OnClick proceeds and a purchase leaves
	/// 0.
	/// </summary>
	public int UpgradeCost = 1;
	/// <summary>
	/// Amount added to the chosen stat per purchase. The Advert case ignores it, and PlayCount
	/// always adds exactly 1 instead.
	/// </summary>
	public int UpgradeValue = 1;
	/// <summary>
	/// The cap is tested before a purchase, never after. With a value of 980, UpgradeValue 50 and a
	/// cap of 1000, the test passes and the stat becomes 1030. With UpgradeValue 1 and a value of
	/// 999, one buy reaches 1000 and the next affordable click shows the max caution. Advert and
	/// PlayCount ignore it.
	/// </summary>
	public int MaxTotalValue = 1000;
	
	/// <summary>
	/// Text handed to ShowAskMessage to phrase the confirmation prompt.
	/// </summary>
	public string QuestionSentence = "Do you want to Upgrade?";

	/// <summary>
	/// Shared component that holds money, every upgradeable stat, the mode flag and the save
	/// routine. CheckMaxValue, OnClick and PayMoneyAndUpgrade all dereference it, so each of them
	/// depends on Start having run first.
	/// </summary>
	GamePreferenceScript GP_Script;
	
	/// <summary>
	/// Caches the preference component, then schedules the first label refresh instead of doing it
	/// immediately.
	/// </summary>
	void Start(){
		// Looks the object up by its exact scene name. If no active object has that name, Find
		// returns null and this line throws; if the object lacks the component, GP_Script is left
		// null.
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();		
		
		// The string must match the coroutine's method name exactly. The compiler does not check
		// it, so renaming DelayView alone would stop the label refresh.
		StartCoroutine("DelayView");
	}
	
	/// <summary>
	/// One-shot coroutine that refreshes the label once after a delay and then ends.
	/// </summary>
	IEnumerator DelayView(){
		// Waits one second of scaled game time, so the label keeps its scene text for that second.
		// With Time.timeScale at 0, the wait never finishes.
		yield return new WaitForSeconds(1);
		// Called only for its side effect of writing the label; the returned cap result is
		// discarded here.
		CheckMaxValue ();
	}
	
	/// <summary>
	/// Returns false when the selected stat has reached MaxTotalValue (using &gt;=) and true
	/// otherwise. Every matched case also writes the stat's current value into the label, including
	/// when it returns false. OnClick uses the result to choose between the ask prompt and the max
	/// caution, while DelayView and the PlayCount branch of PayMoneyAndUpgrade call it only to
	/// refresh the label.
	/// </summary>
	bool CheckMaxValue(){
		
		// Each case takes one of two shapes, testing before or after writing the label. Both leave
		// the same text and the same result, so the order inside a case does not change the
		// outcome.
		switch(TargetProperty){
		case "Handgun":
			// Example: a stored 1000 with a cap of 1000 shows "1000" and returns false, while 999
			// shows "999" and breaks out to return true.
			if(GP_Script.HandgunProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunProperties[TargetIntCode].ToString();
				return false;
			}
			// Reached only below the cap; it writes the same text as the capped branch before
			// breaking out.
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunProperties[TargetIntCode].ToString();
			break;
		case "Shotgun":
			if(GP_Script.ShotgunProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunProperties[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunProperties[TargetIntCode].ToString();
			
			break;
		case "Assault":
			if(GP_Script.AssaultProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AssaultProperties[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AssaultProperties[TargetIntCode].ToString();
			break;
		case "Revolver":
			if(GP_Script.RevolverProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.RevolverProperties[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.RevolverProperties[TargetIntCode].ToString();
			break;
			
		case "Sniper":
			if(GP_Script.SniperProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SniperProperties[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SniperProperties[TargetIntCode].ToString();
			break;
		case "CrossBow":
			if(GP_Script.CrossBowProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.CrossBowProperties[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.CrossBowProperties[TargetIntCode].ToString();
			break;
			
		// From here on, the label is written first and the cap tested second, with the same
		// outcome as the cases above.
		case "Famas":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.FamasProperties[TargetIntCode].ToString();
			if(GP_Script.FamasProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "HandP22":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunP22Properties[TargetIntCode].ToString();
			if(GP_Script.HandgunP22Properties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "M249":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.M249Properties[TargetIntCode].ToString();
			if(GP_Script.M249Properties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "MusketoonL":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.MusketoonLProperties[TargetIntCode].ToString();
			if(GP_Script.MusketoonLProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "MusketoonS":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.MusketoonSProperties[TargetIntCode].ToString();
			if(GP_Script.MusketoonSProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "ShotM4":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunM4Properties[TargetIntCode].ToString();
			if(GP_Script.ShotgunM4Properties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "Uzi":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.UziProperties[TargetIntCode].ToString();
			if(GP_Script.UziProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		// Melee stats are displayed through Mathf.Abs, so a stored -15 shows as "15". The cap test
		// still uses the raw signed value, and -15 >= 1000 is false, so negative stored values
		// stay below any positive cap.
		case "Bat":
			if(GP_Script.BatProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BatProperties[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BatProperties[TargetIntCode]).ToString();
			break;
		case "ChainSaw":
			if(GP_Script.ChainSawProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ChainSawProperties[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ChainSawProperties[TargetIntCode]).ToString();
			break;
		case "Katana":
			if(GP_Script.KatanaProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.KatanaProperties[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.KatanaProperties[TargetIntCode]).ToString();
			break;
		case "Shovel":
			if(GP_Script.ShovelProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ShovelProperties[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ShovelProperties[TargetIntCode]).ToString();
			break;
		case "Axe":
			if(GP_Script.AxeProperties[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.AxeProperties[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.AxeProperties[TargetIntCode]).ToString();
			
			
			break;
			
		case "BroadSword":
			// Same Abs display as the melee cases above, with the label written before the cap
			// test.
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BroadSwordProperties[TargetIntCode]).ToString();
			if(GP_Script.BroadSwordProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "Butchers":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ButchersProperties[TargetIntCode]).ToString();
			if(GP_Script.ButchersProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "CrowBar":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.CrowBarProperties[TargetIntCode]).ToString();
			if(GP_Script.CrowBarProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "GolfClub":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.GolfClubProperties[TargetIntCode]).ToString();
			if(GP_Script.GolfClubProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "M9Knife":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.M9KnifeProperties[TargetIntCode]).ToString();
			if(GP_Script.M9KnifeProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "Machete":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.MacheteProperties[TargetIntCode]).ToString();
			if(GP_Script.MacheteProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "NailBat":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.NailBatProperties[TargetIntCode]).ToString();
			if(GP_Script.NailBatProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "ParingKnife":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ParingKnifeProperties[TargetIntCode]).ToString();
			if(GP_Script.ParingKnifeProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "PickAxe":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.PickAxeProperties[TargetIntCode]).ToString();
			if(GP_Script.PickAxeProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "Pipe":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.PipeProperties[TargetIntCode]).ToString();
			if(GP_Script.PipeProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "SledgeHammer":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.SledgeHammerProperties[TargetIntCode]).ToString();
			if(GP_Script.SledgeHammerProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "WoodHammer":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.WoodHammerProperties[TargetIntCode]).ToString();
			if(GP_Script.WoodHammerProperties[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
			
			
		// Player-wide scalar stats are compared directly; TargetIntCode plays no part.
		case "Stamina":
			if(GP_Script.PlayerPlayMaxTime >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerPlayMaxTime.ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerPlayMaxTime.ToString();
			break;
		case "MaxHealth":
			if(GP_Script.PlayerHealthMax >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerHealthMax.ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerHealthMax.ToString();
			
			break;
		case "DamageCut":
			if(GP_Script.PlayerCutDamageRate >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerCutDamageRate.ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerCutDamageRate.ToString();
			break;
		// Inverted test: the button counts as maxed once ShowAdvertisment is false, which
		// PayMoneyAndUpgrade sets when the advert is bought off. The label text is "UNHIDE" on
		// both paths.
		case "Advert":
			if(!GP_Script.ShowAdvertisment){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = "UNHIDE";
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = "UNHIDE";
			break;
		case "PlayCount":
			// Only exact equality with PlayerCanPlay_Max blocks, and MaxTotalValue plays no part.
			// Current 3 with Max 3 returns false; Current 2 with Max 3 shows "2" and returns true.
			if(GP_Script.PlayerCanPlay_Current == GP_Script.PlayerCanPlay_Max ){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerCanPlay_Current.ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerCanPlay_Current.ToString();
			break;
		
		// SV cases mirror the cases above but read the separate SV-suffixed arrays and fields in
		// GP_Script. Which set a button uses is fixed by its TargetProperty, not by
		// nowSurvivalMode.
		case "HandgunSV":
			if(GP_Script.HandgunPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunPropertiesSV[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunPropertiesSV[TargetIntCode].ToString();
			break;
		case "ShotgunSV":
			if(GP_Script.ShotgunPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunPropertiesSV[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunPropertiesSV[TargetIntCode].ToString();
			break;
		case "AssaultSV":
			if(GP_Script.AssaultPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AssaultPropertiesSV[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AssaultPropertiesSV[TargetIntCode].ToString();
			break;
		case "RevolverSV":
			if(GP_Script.RevolverPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.RevolverPropertiesSV[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.RevolverPropertiesSV[TargetIntCode].ToString();
			break;
			
		case "SniperSV":
			if(GP_Script.SniperPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SniperPropertiesSV[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SniperPropertiesSV[TargetIntCode].ToString();
			break;
		case "CrossBowSV":
			if(GP_Script.CrossBowPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.CrossBowPropertiesSV[TargetIntCode].ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.CrossBowPropertiesSV[TargetIntCode].ToString();
			break;
			
			
		case "FamasSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.FamasPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.FamasPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "HandP22SV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunP22PropertiesSV[TargetIntCode].ToString();
			if(GP_Script.HandgunP22PropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "M249SV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.M249PropertiesSV[TargetIntCode].ToString();
			if(GP_Script.M249PropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "MusketoonLSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.MusketoonLPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.MusketoonLPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "MusketoonSSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.MusketoonSPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.MusketoonSPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "ShotM4SV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunM4PropertiesSV[TargetIntCode].ToString();
			if(GP_Script.ShotgunM4PropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "UziSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.UziPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.UziPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		// AK74SV and the G-named SV cases after it have no counterpart without the SV suffix in
		// this switch.
		case "AK74SV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AK74PropertiesSV[TargetIntCode].ToString();
			if(GP_Script.AK74PropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
			
		case "AssaultGSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AssaultGPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.AssaultGPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "HandgunGSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunGPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.HandgunGPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "RevolverGSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.RevolverGPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.RevolverGPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "ShotgunGSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunGPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.ShotgunGPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "SniperGSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SniperGPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.SniperGPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "SubMachinegunGSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SubMachinegunGPropertiesSV[TargetIntCode].ToString();
			if(GP_Script.SubMachinegunGPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
			
		// SV melee stats also display through Mathf.Abs and test the raw signed value against the
		// cap.
		case "BatSV":
			if(GP_Script.BatPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BatPropertiesSV[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BatPropertiesSV[TargetIntCode]).ToString();
			break;
		case "ChainSawSV":
			if(GP_Script.ChainSawPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ChainSawPropertiesSV[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ChainSawPropertiesSV[TargetIntCode]).ToString();
			break;
		case "KatanaSV":
			if(GP_Script.KatanaPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.KatanaPropertiesSV[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.KatanaPropertiesSV[TargetIntCode]).ToString();
			break;
		case "ShovelSV":
			if(GP_Script.ShovelPropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ShovelPropertiesSV[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ShovelPropertiesSV[TargetIntCode]).ToString();
			break;
		case "AxeSV":
			if(GP_Script.AxePropertiesSV[TargetIntCode] >= MaxTotalValue){
				ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.AxePropertiesSV[TargetIntCode]).ToString();
				return false;
			}
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.AxePropertiesSV[TargetIntCode]).ToString();
			break;
			
		case "BroadSwordSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BroadSwordPropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.BroadSwordPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "ButchersSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ButchersPropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.ButchersPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "CrowBarSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.CrowBarPropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.CrowBarPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "GolfClubSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.GolfClubPropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.GolfClubPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "M9KnifeSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.M9KnifePropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.M9KnifePropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "MacheteSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.MachetePropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.MachetePropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "NailBatSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.NailBatPropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.NailBatPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "ParingKnifeSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ParingKnifePropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.ParingKnifePropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "PickAxeSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.PickAxePropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.PickAxePropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "PipeSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.PipePropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.PipePropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "SledgeHammerSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.SledgeHammerPropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.SledgeHammerPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
		case "WoodHammerSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.WoodHammerPropertiesSV[TargetIntCode]).ToString();
			if(GP_Script.WoodHammerPropertiesSV[TargetIntCode] >= MaxTotalValue){
				return false;
			}
			break;
			
			
		// SV scalar stats write the label first, then test the cap, with no index.
		case "StaminaSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerPlayMaxTimeSV.ToString();
			if(GP_Script.PlayerPlayMaxTimeSV >= MaxTotalValue){
				return false;
			}
			break;
		case "MaxHealthSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerHealthMaxSV.ToString();
			if(GP_Script.PlayerHealthMaxSV >= MaxTotalValue){
				return false;
			}
			break;
		case "DamageCutSV":
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerCutDamageRateSV.ToString();
			if(GP_Script.PlayerCutDamageRateSV >= MaxTotalValue){
				return false;
			}
			break;
			
		}
		// Reached by every matched case that is below its cap, and by any TargetProperty that no
		// case matches; in the unmatched case the label is left unchanged.
		return true;
	}
	
	/// <summary>
	/// Click handler. The money test runs first, so a player who cannot afford the upgrade sees the
	/// money caution even when the stat is already capped. Only an affordable click reaches
	/// CheckMaxValue, which then both refreshes the label and decides between prompt and max
	/// caution.
	/// </summary>
	void OnClick(){
		
		// Strictly greater, so money equal to the cost passes. Example: cost 100 with 99 money
		// shows the caution; with 100 money it moves on.
		if(UpgradeCost > GP_Script.Z_Money){
			// The mode flag picks which caution panel is found by name. GameObject.Find returns
			// only active objects, so the panel must be active, and it must carry
			// gPanelCannotUpgradeMessageScript or the call throws.
			if(GP_Script.nowSurvivalMode){
				GameObject.Find("Panel-CannotUpgradeSV").GetComponent<gPanelCannotUpgradeMessageScript>().ShowCautionMessage();
			}else{
				GameObject.Find("Panel-CannotUpgrade").GetComponent<gPanelCannotUpgradeMessageScript>().ShowCautionMessage();
			}				
		}else if(CheckMaxValue()){
			// Gives the root panel this button's own GameObject along with TypeRoot and the
			// question text. No money is spent and no stat changes at this step; that happens only
			// in PayMoneyAndUpgrade.
			UpgradeRootPanel.GetComponent<gPanelUpgradeRootControlScript>().ShowAskMessage(TypeRoot, gameObject, QuestionSentence );
		}else {
			// The stat is at its cap, the advert is already removed, or the play count equals its
			// maximum. Shows the max variant of the caution on the panel matching the current
			// mode.
			if(GP_Script.nowSurvivalMode){
				GameObject.Find("Panel-CannotUpgradeSV").GetComponent<gPanelCannotUpgradeMessageScript>().ShowCautionMaxMessage();
			}else{
				GameObject.Find("Panel-CannotUpgrade").GetComponent<gPanelCannotUpgradeMessageScript>().ShowCautionMaxMessage();
			}
		}
		
	}
	
	/// <summary>
	/// Applies one purchase. It makes no money or cap check of its own, so the checks in OnClick
	/// are what stand before it; called directly, it can take Z_Money below zero or raise a stat
	/// past MaxTotalValue. Money is taken first, then the stat selected by TargetProperty changes,
	/// the label is refreshed, and everything is saved.
	/// </summary>
	public void PayMoneyAndUpgrade(){
		
		// Deducted before the switch on every call, so even a TargetProperty with no matching case
		// costs money. Example: Z_Money 250 and UpgradeCost 100 leave 150.
		GP_Script.Z_Money -= UpgradeCost;
		
		switch(TargetProperty){
		case "Handgun":
			// Example: a stored 4 with UpgradeValue 1 becomes 5, and the label shows "5".
			GP_Script.HandgunProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunProperties[TargetIntCode].ToString();
			break;
		case "Shotgun":
			GP_Script.ShotgunProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunProperties[TargetIntCode].ToString();
			break;
		case "Assault":
			GP_Script.AssaultProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AssaultProperties[TargetIntCode].ToString();
			break;
		case "Sniper":
			GP_Script.SniperProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SniperProperties[TargetIntCode].ToString();
			break;
		case "CrossBow":
			GP_Script.CrossBowProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.CrossBowProperties[TargetIntCode].ToString();
			break;
		case "Revolver":
			GP_Script.RevolverProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.RevolverProperties[TargetIntCode].ToString();
			break;
		case "Famas":
			GP_Script.FamasProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.FamasProperties[TargetIntCode].ToString();
			break;
		case "HandP22":
			GP_Script.HandgunP22Properties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunP22Properties[TargetIntCode].ToString();
			break;
		case "M249":
			GP_Script.M249Properties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.M249Properties[TargetIntCode].ToString();
			break;
		case "MusketoonL":
			GP_Script.MusketoonLProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.MusketoonLProperties[TargetIntCode].ToString();
			break;
		case "MusketoonS":
			GP_Script.MusketoonSProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.MusketoonSProperties[TargetIntCode].ToString();
			break;
		case "ShotM4":
			GP_Script.ShotgunM4Properties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunM4Properties[TargetIntCode].ToString();
			break;
		case "Uzi":
			GP_Script.UziProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.UziProperties[TargetIntCode].ToString();
			break;
		// Melee stats add UpgradeValue to the signed stored value and display its absolute value.
		// Example: a stored -10 plus 1 gives -9, shown as "9".
		case "Bat":
			GP_Script.BatProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BatProperties[TargetIntCode]).ToString();
			break;
		case "Katana":
			GP_Script.KatanaProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.KatanaProperties[TargetIntCode]).ToString();
			break;
		case "ChainSaw":
			GP_Script.ChainSawProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ChainSawProperties[TargetIntCode]).ToString();
			break;
		case "Shovel":
			GP_Script.ShovelProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ShovelProperties[TargetIntCode]).ToString();
			break;
		case "Axe":
			GP_Script.AxeProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.AxeProperties[TargetIntCode]).ToString();
			break;
			
		case "BroadSword":
			GP_Script.BroadSwordProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BroadSwordProperties[TargetIntCode]).ToString();
			break;
		case "Butchers":
			GP_Script.ButchersProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ButchersProperties[TargetIntCode]).ToString();
			break;
		case "CrowBar":
			GP_Script.CrowBarProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.CrowBarProperties[TargetIntCode]).ToString();
			break;
		case "GolfClub":
			GP_Script.GolfClubProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.GolfClubProperties[TargetIntCode]).ToString();
			break;
		case "M9Knife":
			GP_Script.M9KnifeProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.M9KnifeProperties[TargetIntCode]).ToString();
			break;
		case "Machete":
			GP_Script.MacheteProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.MacheteProperties[TargetIntCode]).ToString();
			break;
		case "NailBat":
			GP_Script.NailBatProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.NailBatProperties[TargetIntCode]).ToString();
			break;
		case "ParingKnife":
			GP_Script.ParingKnifeProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ParingKnifeProperties[TargetIntCode]).ToString();
			break;
		case "PickAxe":
			GP_Script.PickAxeProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.PickAxeProperties[TargetIntCode]).ToString();
			break;
		case "Pipe":
			GP_Script.PipeProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.PipeProperties[TargetIntCode]).ToString();
			break;
		case "SledgeHammer":
			GP_Script.SledgeHammerProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.SledgeHammerProperties[TargetIntCode]).ToString();
			break;
		case "WoodHammer":
			GP_Script.WoodHammerProperties[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.WoodHammerProperties[TargetIntCode]).ToString();
			break;
			
		// Player-wide scalars take no index; UpgradeValue is added directly.
		case "Stamina":
			GP_Script.PlayerPlayMaxTime += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerPlayMaxTime.ToString();
			break;
		case "MaxHealth":
			GP_Script.PlayerHealthMax += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerHealthMax.ToString();
			break;
		case "DamageCut":
			GP_Script.PlayerCutDamageRate += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerCutDamageRate.ToString();
			break;
		
		case "Advert":
			// Sets the flag that CheckMaxValue tests, so the next affordable click on this button
			// gets false there and shows the max caution.
			GP_Script.ShowAdvertisment = false;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = "REMOVED";
			// Applies the change to the visible bar right away; later clicks test only the flag.
			GP_Script.HideAdvertisementBar();
			break;
		case "PlayCount":
			// Adds exactly one regardless of UpgradeValue. CheckMaxValue then rewrites the label
			// with the new count, and its return value is not used.
			GP_Script.PlayerCanPlay_Current ++;
			CheckMaxValue();			
			break;
		
		// SV cases write the SV-suffixed fields; each has a matching case in CheckMaxValue, so the
		// value shown and capped there is the one raised here.
		case "HandgunSV":
			GP_Script.HandgunPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunPropertiesSV[TargetIntCode].ToString();
			break;
		case "ShotgunSV":
			GP_Script.ShotgunPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunPropertiesSV[TargetIntCode].ToString();
			break;
		case "AssaultSV":
			GP_Script.AssaultPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AssaultPropertiesSV[TargetIntCode].ToString();
			break;
		case "SniperSV":
			GP_Script.SniperPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SniperPropertiesSV[TargetIntCode].ToString();
			break;
		case "CrossBowSV":
			GP_Script.CrossBowPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.CrossBowPropertiesSV[TargetIntCode].ToString();
			break;
		case "RevolverSV":
			GP_Script.RevolverPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.RevolverPropertiesSV[TargetIntCode].ToString();
			break;
		case "FamasSV":
			GP_Script.FamasPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.FamasPropertiesSV[TargetIntCode].ToString();
			break;
		case "HandP22SV":
			GP_Script.HandgunP22PropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunP22PropertiesSV[TargetIntCode].ToString();
			break;
		case "M249SV":
			GP_Script.M249PropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.M249PropertiesSV[TargetIntCode].ToString();
			break;
		case "MusketoonLSV":
			GP_Script.MusketoonLPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.MusketoonLPropertiesSV[TargetIntCode].ToString();
			break;
		case "MusketoonSSV":
			GP_Script.MusketoonSPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.MusketoonSPropertiesSV[TargetIntCode].ToString();
			break;
		case "ShotM4SV":
			GP_Script.ShotgunM4PropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunM4PropertiesSV[TargetIntCode].ToString();
			break;
		case "UziSV":
			GP_Script.UziPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.UziPropertiesSV[TargetIntCode].ToString();
			break;
		case "AK74SV":
			GP_Script.AK74PropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AK74PropertiesSV[TargetIntCode].ToString();
			break;
			
		case "AssaultGSV":
			GP_Script.AssaultGPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.AssaultGPropertiesSV[TargetIntCode].ToString();
			break;
		case "HandgunGSV":
			GP_Script.HandgunGPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.HandgunGPropertiesSV[TargetIntCode].ToString();
			break;
		case "RevolverGSV":
			GP_Script.RevolverGPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.RevolverGPropertiesSV[TargetIntCode].ToString();
			break;
		case "ShotgunGSV":
			GP_Script.ShotgunGPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.ShotgunGPropertiesSV[TargetIntCode].ToString();
			break;
		case "SniperGSV":
			GP_Script.SniperGPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SniperGPropertiesSV[TargetIntCode].ToString();
			break;
		case "SubMachinegunGSV":
			GP_Script.SubMachinegunGPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.SubMachinegunGPropertiesSV[TargetIntCode].ToString();
			break;
			
			
		// SV melee cases follow the same signed-add and Abs-display rule as the melee cases
		// without the suffix.
		case "BatSV":
			GP_Script.BatPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BatPropertiesSV[TargetIntCode]).ToString();
			break;
		case "KatanaSV":
			GP_Script.KatanaPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.KatanaPropertiesSV[TargetIntCode]).ToString();
			break;
		case "ChainSawSV":
			GP_Script.ChainSawPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ChainSawPropertiesSV[TargetIntCode]).ToString();
			break;
		case "ShovelSV":
			GP_Script.ShovelPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ShovelPropertiesSV[TargetIntCode]).ToString();
			break;
		case "AxeSV":
			GP_Script.AxePropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.AxePropertiesSV[TargetIntCode]).ToString();
			break;
			
		case "BroadSwordSV":
			GP_Script.BroadSwordPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.BroadSwordPropertiesSV[TargetIntCode]).ToString();
			break;
		case "ButchersSV":
			GP_Script.ButchersPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ButchersPropertiesSV[TargetIntCode]).ToString();
			break;
		case "CrowBarSV":
			GP_Script.CrowBarPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.CrowBarPropertiesSV[TargetIntCode]).ToString();
			break;
		case "GolfClubSV":
			GP_Script.GolfClubPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.GolfClubPropertiesSV[TargetIntCode]).ToString();
			break;
		case "M9KnifeSV":
			GP_Script.M9KnifePropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.M9KnifePropertiesSV[TargetIntCode]).ToString();
			break;
		case "MacheteSV":
			GP_Script.MachetePropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.MachetePropertiesSV[TargetIntCode]).ToString();
			break;
		case "NailBatSV":
			GP_Script.NailBatPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.NailBatPropertiesSV[TargetIntCode]).ToString();
			break;
		case "ParingKnifeSV":
			GP_Script.ParingKnifePropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.ParingKnifePropertiesSV[TargetIntCode]).ToString();
			break;
		case "PickAxeSV":
			GP_Script.PickAxePropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.PickAxePropertiesSV[TargetIntCode]).ToString();
			break;
		case "PipeSV":
			GP_Script.PipePropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.PipePropertiesSV[TargetIntCode]).ToString();
			break;
		case "SledgeHammerSV":
			GP_Script.SledgeHammerPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.SledgeHammerPropertiesSV[TargetIntCode]).ToString();
			break;
		case "WoodHammerSV":
			GP_Script.WoodHammerPropertiesSV[TargetIntCode] += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = Mathf.Abs(GP_Script.WoodHammerPropertiesSV[TargetIntCode]).ToString();
			break;
			
			
		// SV scalars take no index; UpgradeValue is added to the SV field directly.
		case "StaminaSV":
			GP_Script.PlayerPlayMaxTimeSV += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerPlayMaxTimeSV.ToString();
			break;
		case "MaxHealthSV":
			GP_Script.PlayerHealthMaxSV += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerHealthMaxSV.ToString();
			break;
		case "DamageCutSV":
			GP_Script.PlayerCutDamageRateSV += UpgradeValue;
			ViewCurrentStatusLabel.GetComponent<UILabel>().text = GP_Script.PlayerCutDamageRateSV.ToString();
			break;
		}
		
		
		// Runs once per call, after the switch and for every TargetProperty including unmatched
		// ones, so the deducted money and the new stat are saved together.
		GP_Script.saveAllDataWithoutStage();
	}
}
