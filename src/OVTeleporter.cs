using UnityEngine;

/// <summary>
/// A teleporter tile; referenceTeleporterName names the linked teleporter, empty while unlinked.
/// </summary>
public class OVTeleporter : MonoBehaviour {

	public string referenceTeleporterName = string.Empty;

	/// <summary>
	/// The teleporter a mover comes out of, or null when this one is not linked.
	/// </summary>
	public GameObject linkedTeleporter(){
		if(referenceTeleporterName == string.Empty){
			return null;
		}
		return GameObject.Find(referenceTeleporterName);
	}
}
