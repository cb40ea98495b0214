/*
 * Lets a UI object be dragged sideways and reacts to what it touches. A new drag reparents it to
 * its starting parent and follows the pointer on x. Touching an Enemy-tagged collider sends it
 * back and counts a wrong answer, and touching a Win-tagged one stops dragging and advances the
 * stage after half a second.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class SwipeUP : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler {

    /// <summary>
    /// Static, so one slot is shared by every SwipeUP. It holds the dragged object from drag start
    /// until drag end.
    /// </summary>
    public static GameObject _ItemBeingDragged;
    private Vector3 _StartPosition;
    private GameObject _StartParent;
    private bool _CanDrag = true;

    private void OnTriggerEnter(Collider other)
    {
        // _CanDrag stays false after this until the next OnBeginDrag, so the current drag no
        // longer moves the object.
        if (other.tag == "Enemy")
        {
            BackToStart();
            Game_Controller.instance.Wrong();
        }
        else if (other.tag == "Win")
        {
            StartCoroutine(Win());
        }
    }

    IEnumerator Win()
    {
        _CanDrag = false;
        yield return new WaitForSeconds(.5f);
        Game_Controller.instance.NextStage();
    }

    void Start()
    {
        _StartPosition = transform.position;
        // Captured once. BackToStart reuses the position, and OnBeginDrag reuses the parent.
        _StartParent = transform.parent.gameObject;
    }

    public void BackToStart()
    {
        _CanDrag = false;
        transform.position = _StartPosition;
    }

    void BackToActive()
    {
        GetComponent<CanvasGroup>().interactable = true;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        _CanDrag = true;
        transform.SetParent(_StartParent.transform);

        _ItemBeingDragged = gameObject;
        if (GetComponent<CanvasGroup>())
        {
            GetComponent<CanvasGroup>().blocksRaycasts = false;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (_CanDrag)
        {
            // Follows the pointer, touch or mouse, along x alone. Y and z never change.
            transform.position = new Vector3(eventData.position.x, transform.position.y, transform.position.z);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        _ItemBeingDragged = null;
        if (GetComponent<CanvasGroup>())
        {
            GetComponent<CanvasGroup>().blocksRaycasts = true;
        }
    }
}
