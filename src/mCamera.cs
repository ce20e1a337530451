/*
 * Moves the attached object from touch swipes. Update records where a touch starts and hands later
 * positions to CheckSwipe, which acts once either axis passes the threshold: a mostly vertical
 * swipe shifts the object one unit along its up axis, a horizontal one turns it 30 degrees about
 * its right axis. All touches share fingerUp and fingerDown.
 */
using UnityEngine;

public class mCamera : MonoBehaviour
{
    public float SWIPE_THRESHOLD = 2f;
    private Vector2 fingerDown;
    private Vector2 fingerUp;
    /// <summary>
    /// When true, only lifting a finger calls CheckSwipe, so each swipe gives one step.
    /// </summary>
    public bool detectSwipeOnlyAfterRelease = false;

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                fingerUp = touch.position;
                fingerDown = touch.position;
            }

            //Detects Swipe while finger is still moving
            if (!detectSwipeOnlyAfterRelease && touch.phase == TouchPhase.Moved)
            {
                fingerDown = touch.position;
                CheckSwipe();
            }

            //Detects swipe after finger is released
            if (touch.phase == TouchPhase.Ended)
            {
                fingerDown = touch.position;
                CheckSwipe();
            }
        }
    }

    void CheckSwipe()
    {
        if (SwipeDistanceCheckMet())
        {
            if (IsVerticalSwipe())
            {
                var direction = fingerDown.y - fingerUp.y > 0 ? transform.up : -transform.up;
                transform.position += direction;

            }
            else
            {
                var direction = fingerDown.x - fingerUp.x > 0 ? transform.right : -transform.right;
                // Turning about its own position keeps the object where it is.
                transform.RotateAround(transform.position, direction, 30);

            }

            // Measuring from here lets a long drag repeat: with threshold 2, moves of 1, 1 and 1
            // pixels fire on the third.
            fingerUp = fingerDown;
        }
    }

    bool IsVerticalSwipe()
    {
        // This is true when the vertical distance is larger. For example, dx = 3 and dy = 10
        // takes the vertical branch and moves the camera.
        return VerticalMoveDistance() > HorizontalMoveDistance();
    }

    bool SwipeDistanceCheckMet()
    {
        return VerticalMoveDistance() > SWIPE_THRESHOLD || HorizontalMoveDistance() > SWIPE_THRESHOLD;
    }

    float VerticalMoveDistance()
    {
        return Mathf.Abs(fingerDown.y - fingerUp.y);
    }

    float HorizontalMoveDistance()
    {
        return Mathf.Abs(fingerDown.x - fingerUp.x);
    }
}
