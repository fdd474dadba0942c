/*
 * Draws a freehand line that follows the pointer: while the left mouse button is held, each frame
 * appends one vertex under the cursor, and releasing the button clears the line.
 */
using UnityEngine;

public class Ligne2 : MonoBehaviour {

    public LineRenderer lineRender;
    int numberOfPoints;
    Material material;

	// Use this for initialization
	void Start () {
        material = lineRender.material;	
	}
	
	// Update is called once per frame
	void Update () {
        lineRender.material = material;
        if (Input.GetKey(KeyCode.Mouse0))
        {
            numberOfPoints++;

            lineRender.SetVertexCount(numberOfPoints);

            Vector3 mousePos = new Vector3(0, 0, 0);
            mousePos = Input.mousePosition;
            // ScreenToWorldPoint reads z as the distance from the camera, so points land one unit
            // ahead of Camera.main.
            mousePos.z = 1f;

            Vector3 worldPos = Camera.main.ScreenToWorldPoint(mousePos);
            lineRender.SetPosition(numberOfPoints - 1, worldPos);
        } 
        else 
            {
            numberOfPoints = 0;
            lineRender.SetVertexCount(0);
        }
	}
}
