/*
 * Turns a downward touch swipe into a tear. Update watches the first touch and classifies a move
 * that passes the drag threshold by its larger axis and direction, then passes a code to SwipeInt.
 * Only the downward code acts: it calls Tear, which plays the Tear animation on both holders and
 * advances the stage after two seconds.
 */
using UnityEngine;
using System.Collections;

public class Swipe : MonoBehaviour {

    public GameObject _AnimHolder1, _AnimHolder2;
    /// <summary>
    /// Set by the first Tear, so later swipes do nothing. Update reports a swipe on every moved
    /// frame that passes the threshold.
    /// </summary>
    bool _Swiped;

    private Vector2 SwipeStartPos;
    float dragDistance;
    float _type2 = 0;

    void Start()
    {
        // The threshold is 8% of the screen width in pixels, so on a screen 1080 pixels wide a
        // move must pass 86.4 pixels on either axis.
        dragDistance = Screen.width * 0.08f;
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            switch (touch.phase)
            {
                case TouchPhase.Began:

                    // The start point stays fixed for the whole touch, so each later Moved frame
                    // measures from here.
                    SwipeStartPos = touch.position;

                    break;
                case TouchPhase.Moved:

                    if (Mathf.Abs(touch.position.x - SwipeStartPos.x) > dragDistance || Mathf.Abs(touch.position.y - SwipeStartPos.y) > dragDistance)
                    {//It's a drag

                        // Ties go to the vertical branch, since a horizontal swipe needs a
                        // strictly larger x change.
                        if (Mathf.Abs(touch.position.x - SwipeStartPos.x) > Mathf.Abs(touch.position.y - SwipeStartPos.y))
                        {
                            //horizontal swipe
                            if (touch.position.x > SwipeStartPos.x)
                            {//right
                                SwipeInt(2);
                            }
                            else
                            {//left
                                SwipeInt(3);
                            }
                        }
                        else
                        {
                            //vertical swipe
                            if (touch.position.y > SwipeStartPos.y)
                            {//up
                                SwipeInt(0);
                            }
                            else if (SwipeStartPos.x >= 555 && SwipeStartPos.x <= 800)
                            {//down
                                SwipeInt(1);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

    }

    void SwipeInt(int swipeID)
    {
        switch (swipeID)
        {
            case 0:
                //Up
                break;
            case 1:
                Tear();
                break;
            case 2:
                //Right
                break;
            case 3:
                //Left
                break;
            default:
                break;
        }
    }

    public void Tear()
    {
        if (_Swiped) return;

        _Swiped = true;

        _AnimHolder1.GetComponent<Animator>().Play("Tear");
        _AnimHolder2.GetComponent<Animator>().Play("Tear");

        StartCoroutine(Wait());
    }

    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(2f);
        Game_Controller.instance.NextStage();
    }
}
