using UnityEngine;

public class Bullet : MonoBehaviour {
    public float speed = 10.0f;
    public float lifeTime = 0.5f;
    float _spawnTime;
	// Use this for initialization
	void Start () {
        _spawnTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        transform.position += transform.forward * speed * Time.deltaTime;

        // Lifetime counts from Start; with defaults the bullet travels 5 units.
        if (Time.time > _spawnTime + lifeTime) {
            Destroy(gameObject);
        }
	}
}
