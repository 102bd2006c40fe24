/*
 * Drags this object with the mouse: on press it stores the object's offset from the cursor's world
 * point and hides the cursor, each drag frame places the object at the cursor point plus that
 * offset, and release shows the cursor again; each phase then raises its event if any handler is
 * attached.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;//隐藏鼠标
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag() 
	{
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		transform.position = cursorPosition;
		
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
		

		
	}

	void OnMouseUp()
	{
		Cursor.visible = true; //显示鼠标
		
		
		if (ActionUpEvent != null) 
		{
			ActionUpEvent();
		}
	}
}
