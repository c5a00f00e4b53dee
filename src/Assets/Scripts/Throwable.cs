/*
 * Registers a throwable with GameManager and, on Save, writes its position, rotation and id into
 * its ThrowableData, then appends that to the save data list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Throwable : MonoBehaviour {

	public bool loaded;
	public List<Sprite> sprites;
	public int sound;
	public ThrowableData data;
	public int id;
	public bool heavy;

	void Start() {
		// During loading, instances not created from save data are destroyed, so only loaded
		// copies get registered.
		if (!loaded && GameManager.control != null && GameManager.control.loading) {
			Destroy(gameObject);
		} else GameManager.control.throwables.Add(this);
	}

	public void Save() {
		//saving transform data
		data.posX = transform.position.x;
		data.posY = transform.position.y;
		data.posZ = transform.position.z;
		// Rotation is stored as the four quaternion components, not as angles.
		data.rotX = transform.rotation.x;
		data.rotY = transform.rotation.y;
		data.rotZ = transform.rotation.z;
		data.rotW = transform.rotation.w;
		data.id = id;

		//saving throwable in list of throwables
		GameManager.control.saveData.throwables.Add(data);
	}
}
