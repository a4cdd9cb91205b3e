/*
 * Fires at a Target at rateOfFire shots per minute. StartFire sets the target and resets the
 * counters. Each Update adds elapsed time, works out how many shots are due in the current minute,
 * and for each missing shot spawns a bullet aimed at the target and deals random damage to its
 * Health. StopFire clears this state and also runs when the target is lost; AttachTo parents the
 * weapon to a socket with zero local offset.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {
    public string socketName = "RWeapon";
    public GameObject bulletPrefab;
    public float minDamage = 1.0f;
    public float maxDamage = 3.0f;
    public int rateOfFire = 180; // 180rpm;

    Target _target;
    float _firingTimer;
    int _firedInMinute;
    bool _isFiring;
    readonly int MinuteInSeconds = 60;

    // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // A destroyed Target also compares equal to null under Unity's equality, so killing the
        // target stops fire on the next frame, and the block below never reads a null target.
        if (_target == null) {
            StopFire(); // target is lost
        }

        if (_isFiring) {
            _firingTimer += Time.deltaTime;
            // Shots due since the minute began: at 180 rpm and 1.1 s, 180*1.1/60 = 3.3, truncated
            // to 3.
            var shouldHaveFired = (int)(rateOfFire * (_firingTimer) / MinuteInSeconds);

            // trigger damage
            var health = _target.GetComponent<Health>();
            // Fires only the shots not yet fired, so a long frame can fire several at once: from 1
            // fired to 3 due, it fires two.
            for (int i = _firedInMinute; i < shouldHaveFired; i++) {
                if (bulletPrefab != null) {
                    Instantiate(bulletPrefab, transform.position, Quaternion.LookRotation(_target.transform.position - transform.position));
                }

                if (health != null) {
                    // Uniform damage from minDamage up to maxDamage: with 1 and 3, a random value
                    // of 0.5 gives 2.
                    float damage = Random.value * (maxDamage - minDamage) + minDamage;
                    health.TakeDirectDamage(damage);
                }
            }
            _firedInMinute = shouldHaveFired;

            // At 60 s the due count equals rateOfFire, so both counters wrap together: 60.2 s
            // becomes 0.2 s and 180 shots becomes 0.
            while (_firedInMinute >= rateOfFire) {
                _firedInMinute -= rateOfFire;
            }
            while (_firingTimer >= MinuteInSeconds) {
                _firingTimer -= MinuteInSeconds;
            }
        }
    }

    public void StartFire(Target target) {
        _target = target;
        _isFiring = true;
        _firingTimer = 0;
        _firedInMinute = 0;

        // handle firing effect separately and turn off _isFiring and audio play on demand
        if (audio != null) {
            audio.Play();
        }
    }

    public void StopFire() {
        _target = null;
        _isFiring = false;
        _firingTimer = 0;
        _firedInMinute = 0;

        // handle firing effect separately and turn off _isFiring and audio play on demand
        if (audio != null) {
            audio.Stop();
        }
    }

    public void AttachTo(Transform parent) {
        transform.parent = parent;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
    }
}
