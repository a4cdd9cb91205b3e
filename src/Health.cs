/*
 * Tracks hit points and draws the current value as a label on the anchor transform on every GUI
 * pass. Each hit posts floating damage text through the object tagged CombatTextRenderer, then
 * subtracts and clamps at zero, and the object is destroyed when health reaches zero.
 */
using UnityEngine;

public class Health : MonoBehaviour {

    public Transform textAnchor;
    public GUIStyle textStyle;
    public float maxHealth = 100f;
    public float currentHealth = 100f;

	// Use this for initialization
	void Start () {
        textStyle.alignment = TextAnchor.MiddleCenter;
    }

    public void TakeDirectDamage(float damage) {
        // Destroy takes effect only after the current frame, so this check ignores further hits on
        // an object already at zero.
        if (currentHealth > 0) {
            var combatTextRendererGO = GameObject.FindGameObjectWithTag("CombatTextRenderer");
            if (combatTextRendererGO != null) {
                var combatTextRenderer = combatTextRendererGO.GetComponent<CombatTextRenderer>();

                if (combatTextRenderer != null) {
                    Transform anchor = textAnchor == null ? transform : textAnchor;

                    // The text truncates rather than rounds: 2.9 damage shows as 2.
                    combatTextRenderer.AddDamageText(((int)damage).ToString(), anchor.position);
                }
            }

            currentHealth -= damage;
            currentHealth = System.Math.Max(currentHealth, 0);

            if (currentHealth <= 0) {
                Destroy(gameObject);
            }
        }
    }

    void OnGUI() {
        var camera = Camera.main;

        Transform anchor = textAnchor == null ? transform : textAnchor;
        var pos = camera.WorldToScreenPoint(anchor.position);

        // The screen-sized rect is centered on the anchor, so MiddleCenter puts the label on it;
        // GUI y grows downward, which is why top flips pos.y.
        var left = pos.x - camera.pixelWidth / 2f;
        var top = camera.pixelHeight / 2f - pos.y;
        var rect = new Rect(left, top, camera.pixelWidth, camera.pixelHeight);

        GUI.Label(rect, currentHealth.ToString(), textStyle);
    }
}
