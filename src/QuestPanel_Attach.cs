/*
 * Passes mouse entries, drags and clicks on its object to Panel, which must be set first; a press
 * under half a second after a click counts as a double press and does nothing.
 */
using UnityEngine;

public class QuestPanel_Attach : MonoBehaviour
{
    private QuestPanel_Base panel;

    public QuestPanel_Base Panel
    {
        get
        {
            return panel;
        }
        set
        {
            panel = value;
        }
    }

    private bool buttonExited;
    private float timer = 0;

    private void Awake()
    {
        buttonExited = false;
    }

    private void Update()
    {
        if (timer < 1)
        {
            timer += Time.deltaTime;
        }
    }

    private void OnMouseDoubleDown()
    {
    }

    private void OnMouseDown()
    {
        if (timer < 0.5f)
        {
            OnMouseDoubleDown();
            // Setting the timer to 1 makes the next press a click again, so three quick presses
            // give click, double press, click.
            timer = 1;
        }
        else
        {
            panel.OnMouseClick();
            timer = 0;
        }
    }

    private void OnMouseEnter()
    {
        buttonExited = false;
        panel.OnMouseOver();
    }

    private void OnMouseExit()
    {
        buttonExited = true;
    }

    private void OnMouseUp()
    {
        buttonExited = false;
    }

    private void OnMouseDrag()
    {
        panel.OnMouseDrag();
    }
}
