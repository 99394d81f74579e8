/*
 * Turns mouse or touch input into a fading trail. Each input frame moves the pointer to the world
 * point under the cursor, enables its collider, appends a line vertex and plays a sound. The line
 * is emptied every half second, and the static score is shown each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TouchControls : MonoBehaviour {

    public AudioClip swingSfx;
    public GameObject pointer;
    public static int points;
    public UILabel pointsLabel;

    private LineRenderer lineRenderer;
	/// <summary>
	/// Set to 1 on input and lowered by deltaTime each frame, so the trail fades over about a
	/// second.
	/// </summary>
	private float trailAlpha = 0;
	private int vertexIndex;
	/// <summary>
	/// Countdown that clears the line at zero, so a trail holds about half a second of points.
	/// </summary>
	private float lineTime = 0.5f;

	// Use this for initialization
	void Start () {
        points = 0;
		lineRenderer = pointer.GetComponent<LineRenderer>();
        pointer.GetComponent<BoxCollider>().enabled = false;
	}

	// Update is called once per frame
	void Update () {
		Control ();
        lineRenderer.SetColors(new Color(1, 1, 0, trailAlpha), new Color(1, 0, 0, trailAlpha));
        if (trailAlpha > 0)
            trailAlpha -= Time.deltaTime;
        LanguageDataConnector.actualScore = points;
        pointsLabel.text = "Points: " + points.ToString();
	}

	void Control(){
		if( Input.touchCount > 0 || Input.mousePresent){
			trailAlpha = 1;
            // When a mouse is present and the game is not paused, this runs every frame, even
            // without a click.
            if ((Application.isWebPlayer || Input.mousePresent) && !LanguageDataConnector.pause)
            {
                HandleMove();
            }
            else if (Input.touchCount > 0)
            {
                Touch touch = Input.GetTouch(0);
                trailAlpha = 1;
                if (touch.phase == TouchPhase.Began)
                    HandleMove();
                else if (touch.phase == TouchPhase.Ended)
                    pointer.GetComponent<BoxCollider>().enabled = false;
            }
		}
		
		lineTime -= Time.deltaTime;
		if (lineTime <= 0) {
			lineRenderer.SetVertexCount(0);
			vertexIndex = 0;
			lineTime = 0.5f;
		}
	}

    void HandleMove()
    {
        StartCoroutine(PlaySfx());
        pointer.GetComponent<BoxCollider>().enabled = true;
        // Grow the vertex count first, so the new index is in range for SetPosition.
        lineRenderer.SetVertexCount(vertexIndex + 1);
        Vector3 mousepos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(mousepos);
        pointer.transform.localPosition = worldPos;
        lineRenderer.SetPosition(vertexIndex, worldPos);
        vertexIndex++;
    }

    IEnumerator PlaySfx()
    {
        GetComponent<AudioSource>().PlayOneShot(swingSfx, 1f);
        yield return new WaitForSeconds(swingSfx.length);
    }
}
