/*
 * A drop target that takes dropped items as children until it holds one less than _ObjectsToHold.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SlotWithManyItems : MonoBehaviour, IDropHandler {

	public int _ObjectsToHold;

	/// <summary>
	/// True at exactly _ObjectsToHold - 1 children; with _ObjectsToHold 3, a drop onto 2 children
	/// advances the stage instead of being accepted.
	/// </summary>
	public bool item {
		
		get {
			if (transform.childCount == _ObjectsToHold - 1) {
				return true;
			}
			
			return false;
		}

	}
	#region IDropHandler implementation
	public void OnDrop (PointerEventData eventData)
	{
		if (!item) {
			Drag._ItemBeingDragged.transform.SetParent (transform);
			Drag._ItemBeingDragged.transform.position = transform.position;
		} else {
			Game_Controller.instance.NextStage();
		}
	}

	public void Wrong ()
	{
		Game_Controller.instance.Wrong();	
	}
	#endregion
	
}
