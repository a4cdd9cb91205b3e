/*
 * Spawns floating damage labels that fly from a world point and fall under gravity until their
 * duration runs out. AddDamageText queues a label with a random launch velocity, Update moves and
 * ages every label, and OnGUI projects each one to the screen and draws it centred there.
 */
using UnityEngine;
using System.Collections.Generic;

public class CombatTextRenderer : MonoBehaviour {
	public GUIStyle damageTextStyle;
	public float damageTextDuration = 1.0f;
	public float gravity = -9.8f;
	public float maxVelocityXZ = 1.0f;
	public float minVelocityY = 2.0f;
	public float maxVelocityY = 4.0f;
	
	private List<CombatText> _texts = new List<CombatText>();
	
	
	void Start() {
		damageTextStyle.alignment = TextAnchor.MiddleCenter;
	}
	
	void Update() {
		// Expired labels are dropped before stepping, so a label whose timer crosses zero this
		// frame is still drawn once more.
		_texts.RemoveAll(t => t.duration < 0);
		
		foreach (CombatText t in _texts) {
			t.position += t.velocity * Time.deltaTime;
			t.velocity.y += gravity * Time.deltaTime;
			t.duration -= Time.deltaTime;
		}
	}
	
	void OnGUI() {
		Camera cam = Camera.main;
		foreach (CombatText t in _texts) {
			Vector3 worldPos = cam.WorldToScreenPoint(t.position);
			
			float screenX = worldPos.x - (cam.pixelWidth / 2);
			// WorldToScreenPoint measures y from the bottom, GUI from the top; with the
			// full-camera rect and MiddleCenter alignment, the label centres on the point, e.g.
			// 800x600 at (500,200) gives rect origin (100,100) and centre (500,400).
			float screenY = (cam.pixelHeight / 2) - worldPos.y;
			
			Rect area = new Rect(screenX, screenY, cam.pixelWidth, cam.pixelHeight);
			GUI.Label(area, t.text, t.style);
		}
	}
	
	public void AddDamageText(string text, Vector3 position) {
		CombatText t = new CombatText();
		t.text = text;
		t.position = position;
		t.velocity = generateVelocity();
		t.duration = damageTextDuration;
		t.style = damageTextStyle;
		_texts.Add(t);
	}
	
	Vector3 generateVelocity() {
		Vector2 velocityXZ = Random.insideUnitCircle * maxVelocityXZ;
		// Vertical speed lies between minVelocityY and maxVelocityY; horizontal speed lies within
		// a disk of radius maxVelocityXZ.
		Vector3 velocity = new Vector3(velocityXZ.x, (Random.value * (maxVelocityY - minVelocityY)) + minVelocityY, velocityXZ.y);
		return velocity;
	}
}
