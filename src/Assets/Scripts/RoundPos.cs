/*
 * Snaps the object's position to a grid every late update, also in edit mode, with offset shifting
 * the grid.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RoundPos : MonoBehaviour {

    private Vector3 pos;
    public Vector3 offset = new Vector3 (0, 0, 0);
    public Vector3 amount = new Vector3 (0.1f, 0.1f, 0.1f);

    void Start() {
        Round(transform.position);
    }

    void LateUpdate () {
        transform.position = Round (transform.position - offset);
    }

    public Vector3 Round(Vector3 input) {
        // Rounds to the nearest multiple of amount: with 0.1, 1.234 becomes 12 tenths, so 1.2.
        pos.x = Mathf.Round (input.x * (1 / amount.x)) / (1 / amount.x);
        pos.y = Mathf.Round (input.y * (1 / amount.y)) / (1 / amount.y);
        pos.z = Mathf.Round (input.z * (1 / amount.z)) / (1 / amount.z);
        return pos + offset;
    }

}
