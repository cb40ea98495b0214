/*
 * A drop target that holds at most one dragged item. item is its first child, or null when it has
 * none, and OnDrop moves the dragged element in only when the slot is empty.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Slot : MonoBehaviour, IDropHandler {

	public GameObject item {

		get {
			if (transform.childCount > 0) {
				return transform.GetChild (0).gameObject;
			}

			return null;
		}

	}
	#region IDropHandler implementation
	public void OnDrop (PointerEventData eventData)
	{
		if (!item) {
			Drag._ItemBeingDragged.transform.SetParent (transform);
			Drag._ItemBeingDragged.transform.position = transform.position;
		}
	}
	#endregion

}
