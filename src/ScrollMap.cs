/*
 * Lets the user drag this object up and down with the pointer. A press records where the object
 * and the pointer started, and each frame while held the object's Y becomes its start Y plus the
 * pointer's vertical travel since the press. Releasing ends the drag, and X and Z are never
 * changed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ScrollMap : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    public Vector2 Canvas_Size, a;
    public GameObject bot;
    private float startMousePosY;
    private float startPosY;
    bool mouseDown;

    Vector3 startMousePos;
    Vector3 startPos;

    public void OnPointerDown(PointerEventData eventData)
    {
        mouseDown = true;
        // The full start positions are stored, but only their Y components are used by the drag in
        // Update.
        startPos = transform.position;
        startMousePos = Input.mousePosition;
        startPosY = transform.position.y;
        startMousePosY = Input.mousePosition.y;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        mouseDown = false;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        if (mouseDown)
        {
            float Ytemp1, Ytemp2;

            // The pointer offset is in screen pixels and is added to the position without scaling.
            // For example, a press at pointer y 100 with the object at y 50, then the pointer
            // moving to 130, puts the object at y 80.
            Ytemp1 = (Input.mousePosition.y - startMousePosY);
			Ytemp2 = (startPosY) + Ytemp1;

            gameObject.transform.position = new Vector3(transform.position.x, Ytemp2, transform.position.z);// previene que se valla alado
            Vector3 temp = Input.mousePosition;
            temp.z = 110.0f;
        }

    }
}
