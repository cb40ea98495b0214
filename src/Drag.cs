/*
 * Lets a UI element follow the pointer and publishes it in the static _ItemBeingDragged so a drop
 * target can take it. Its CanvasGroup stops blocking raycasts during the drag so the target under
 * the pointer receives the drop.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Drag : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler {
	public static GameObject _ItemBeingDragged;

	private Vector3 _StartPosition;

	private GameObject _StartParent;

	private bool _CanDrag = true;

	// Use this for initialization
	void Start () {
		_StartPosition = transform.position;
		_StartParent = transform.parent.gameObject;
	}

	public void BackToStart()
	{
		// Clearing _CanDrag stops OnDrag from moving the element for the rest of this drag; the
		// next OnBeginDrag enables it again.
		_CanDrag = false;
		transform.position = _StartPosition;
	}

	void BackToActive()
	{
		GetComponent<CanvasGroup>().interactable = true;
	}

	#region IBeginDragHandler implementation

	public void OnBeginDrag (PointerEventData eventData)
	{
		_CanDrag = true;
		// Reparenting to the original parent lifts the element out of any slot it was dropped
		// into, which leaves that slot empty again.
		transform.SetParent (_StartParent.transform);

		_ItemBeingDragged = gameObject;

		if (GetComponent<CanvasGroup> ()) {
			GetComponent<CanvasGroup> ().blocksRaycasts = false;
		}
	}

	#endregion

	#region IDragHandler implementation

	public void OnDrag (PointerEventData eventData)
	{
		if (_CanDrag) {
			// Follows the pointer, touch or mouse.
			transform.position = eventData.position;
		}
	}

	#endregion

	#region IEndDragHandler implementation

	public void OnEndDrag (PointerEventData eventData)
	{
		_ItemBeingDragged = null;
		if (GetComponent<CanvasGroup> ()) {
			GetComponent<CanvasGroup> ().blocksRaycasts = true;
		}
	}

	#endregion
	
}
