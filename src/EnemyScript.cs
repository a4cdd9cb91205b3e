using UnityEngine;

/// <summary>
/// Enemy health. The object also carries a CharacterController, which makes it a tap target.
/// </summary>
public class EnemyScript : MonoBehaviour {

	public float Health = 100f;

	private GamePreferenceScript GP_Script;

	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}

	/// <summary>
	/// A dead enemy ignores hits. Health does not go below 0. Each hit that lands adds its damage to
	/// the stage's attack points. When this enemy is the player's target, the shown target health
	/// follows.
	/// </summary>
	public void InjuredDamage(float damage, string attackerName){
		if(Health <= 0){
			return;
		}

		GP_Script.CurrentStagePoint += (int)damage;
		Health -= damage;
		if(Health < 0){
			Health = 0;
		}

		if(GP_Script.PlayerAttackTarget == gameObject){
			GP_Script.TargetEnemyHealth = Health;
		}
	}
}
