using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The inventory the pieces are dragged from. Each slot is an object with a collider, and DecalFiring
/// matches the dragged object to a slot by its index in slotHolder.
/// </summary>
public class Inventory : MonoBehaviour {

	public List<GameObject> slotHolder;
	public bool draggingItem;
	public GameObject draggedItem;

	/// <summary>
	/// This is the ray length for picking the slot under the mouse.
	/// </summary>
	private float maxDist = 10000f;

	/// <summary>
	/// A left press over a slot starts dragging that slot's object. A press over anything else drags nothing.
	/// </summary>
	void Update ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		RaycastHit hit;

		if (Input.GetMouseButtonDown (0) && Physics.Raycast (ray, out hit, maxDist) && slotHolder.Contains (hit.transform.gameObject)) 
		{
			draggingItem = true;
			draggedItem = hit.transform.gameObject;
		}
	}

	/// <summary>
	/// The drag ends once every Update of the release frame has run, so DecalFiring sees it on the release.
	/// </summary>
	void LateUpdate ()
	{
		if (Input.GetMouseButtonUp (0)) 
		{
			draggingItem = false;
			draggedItem = null;
		}
	}
}
