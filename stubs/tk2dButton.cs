// Plain stand-in for 2D Toolkit's tk2dButton: a tap on its object sends its message to the target
// object, only while the button is enabled. Written from the scripts' calls; not the toolkit.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	/// <summary>Optional argument of the message, such as a switch's number.</summary>
	public object messageArgument;

	void OnMouseUp ()
	{
		if (enabled && targetObject != null) targetObject.SendMessage (messageName, messageArgument);
	}
}
