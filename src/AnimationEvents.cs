using UnityEngine;

[System.Serializable]
public class AnimationEvents : MonoBehaviour
{
	
	public GameObject eventReceiver; //Receiver of callback function 
	public string customFunction;  //Function to call 

	/// <summary>
	/// Passes this object as the argument; a receiver without the method is ignored.
	/// </summary>
	void SendCallback()
	{
		//Sends function call to custom receiver 
		if(eventReceiver)
			eventReceiver.SendMessage(customFunction, gameObject, SendMessageOptions.DontRequireReceiver);
	}	

	void Update () 
	{
	}
}
