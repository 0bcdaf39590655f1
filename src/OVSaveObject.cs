using UnityEngine;
using System;

/// <summary>
/// One tile of a saved level: its tile ID, pose and, for teleporters and buttons, the name of the
/// linked tile. Plain floats only, so BinaryFormatter can write it.
/// </summary>
[Serializable]
public class OVSaveObject {

	public int ID;
	public string objRef;
	public string overrideName;

	float posX, posY, posZ;
	float rotX, rotY, rotZ, rotW;

	public OVSaveObject(int ID, Vector3 position, Quaternion rotation){
		this.ID = ID;
		posX = position.x;
		posY = position.y;
		posZ = position.z;
		rotX = rotation.x;
		rotY = rotation.y;
		rotZ = rotation.z;
		rotW = rotation.w;
	}

	public Vector3 returnPos(){
		return new Vector3(posX, posY, posZ);
	}

	public Quaternion returnRot(){
		return new Quaternion(rotX, rotY, rotZ, rotW);
	}
}
