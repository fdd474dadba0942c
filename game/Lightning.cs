/*
 * Each frame redraws a five-point jagged line from this object to targetObject, randomly
 * offsetting the three inner points.
 */
using UnityEngine;

[System.Serializable]
public class Lightning : MonoBehaviour
{
	public GameObject targetObject;
	private LineRenderer lineRenderer;
 	public Lightning ()
	{
	}
	public virtual void Start ()
	{
		lineRenderer = (LineRenderer)GetComponent (typeof(LineRenderer));
	}
	
	public virtual void Update ()
	{
		lineRenderer.SetPosition (0, transform.localPosition);
		for (int i = 1; i < 4; i++) {
			// With i = 1, 2, 3 the fractions are 0.25, 0.5 and 0.75; x and y then shift by up to
			// 0.4.
			Vector3 midPoint = Vector3.Lerp (transform.localPosition, targetObject.transform.localPosition, i / 4f);
			midPoint.x += Random.Range (-0.4f, 0.4f);
			midPoint.y += Random.Range (-0.4f, 0.4f);
			lineRenderer.SetPosition (i, midPoint);
		}
		// Index 4 requires the LineRenderer to hold five positions.
		lineRenderer.SetPosition (4, targetObject.transform.localPosition);
	}
	public virtual void Main ()
	{
	}
}
