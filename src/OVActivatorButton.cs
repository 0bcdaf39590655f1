using UnityEngine;

/// <summary>
/// A button (Activator) and its receiver wall (Receiver); referenceName names the other half,
/// empty while unlinked. Entering a button opens its receiver wall.
/// </summary>
public class OVActivatorButton : MonoBehaviour {

	public enum ActivatorButtonType{
		Activator,
		Receiver
	}

	public ActivatorButtonType activatorButtonType;
	public string referenceName = string.Empty;

	public void activate(){
		GameObject receiver = GameObject.Find(referenceName);
		if(receiver != null){
			receiver.SetActive(false);
		}
	}
}
