/*
 * Turns a touch swipe into an impulse on the Rigidbody the touch began on. A touch whose ray hits
 * a Rigidbody is tracked by its finger id, and timing starts once that finger has moved at least 5
 * pixels. The force is applied when the finger lifts or half a second after timing began,
 * whichever comes first. A release before the finger has moved enough just drops the tracking. No
 * force is applied while PublicController reports the game paused.
 */
using UnityEngine;

public class AstAddForce : MonoBehaviour
{
    public Material hitMaterial;
    [SerializeField]
    private float power = 5f;
    private Vector2 startPos;
    private float touchTimeStart;
    [SerializeField]
    private float throwForceInZ;
    private Rigidbody rb;

    /// <summary>
    /// -999 marks that no finger is tracked; it is reset after every throw or dropped touch.
    /// </summary>
    private int fingerId = -999;
    private bool sayimaBasla;
    private PublicController pC;


    void Start()
    {
        pC = FindObjectOfType<PublicController>();
    }


    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch t = Input.GetTouch(i);

            if (t.phase == TouchPhase.Began)
            {
                RaycastHit hit;

                if (Physics.Raycast(Camera.main.ScreenPointToRay(t.position), out hit))
                {
                    // rb is shared, so each new touch that lands on a Rigidbody replaces the
                    // tracked body; a touch on a collider without one leaves it.
                    Rigidbody body = hit.collider.GetComponent<Rigidbody>();

                    if (body != null)
                    {
                        rb = body;
                        fingerId = t.fingerId;
                        startPos = t.position;
                        sayimaBasla = false;
                    }
                }
            }
            else if (t.fingerId == fingerId)
            {
                if (t.phase == TouchPhase.Canceled || t.phase == TouchPhase.Ended)
                {
                    if (sayimaBasla)
                        GucVer(t.position);
                    else
                        fingerId = -999;
                }
                else if (!sayimaBasla)
                {
                    // 25 is 5 squared, so a move of (3, 4) pixels just reaches the threshold.
                    if ((t.position - startPos).sqrMagnitude >= 25f)
                    {
                        sayimaBasla = true;
                        // realtimeSinceStartup ignores Time.timeScale, so the half-second limit
                        // stays the same at every game speed.
                        touchTimeStart = Time.realtimeSinceStartup;
                    }
                }
                else if (Time.realtimeSinceStartup - touchTimeStart >= 0.5f)
                    GucVer(t.position);
            }
        }
    }

    private void GucVer(Vector2 parmakKonum)
    {
        if (rb != null && !pC.pausmu)
        {
            Vector2 touchVector = parmakKonum - startPos;
            // Force grows linearly with the screen delta: a swipe of (40, 10) pixels with power 5
            // gives an impulse of (200, 50, throwForceInZ).
            rb.AddForce(touchVector.x * power, touchVector.y * power, throwForceInZ, ForceMode.Impulse);
        }

        // Reset even when paused, so a swipe made during a pause is used up and cannot fire after
        // resuming.
        fingerId = -999;
    }
}
