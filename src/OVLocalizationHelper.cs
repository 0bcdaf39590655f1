/*
 * Component holding a name and two integer values, with no behavior.
 */
using UnityEngine;

public class OVLocalizationHelper : MonoBehaviour {

	public string name;
	public int haveValue;
	public int maxValue;

}
