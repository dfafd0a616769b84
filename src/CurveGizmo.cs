/*
 * Each frame, while endPoint is set, passes a zero start vector, this object's position and
 * endPoint's position to bezier3.Set, and has bezier3 draw the gizmos.
 */
using UnityEngine;

public class CurveGizmo : MonoBehaviour {
    public GameObject endPoint;
    Bezier3 bezier3 = new Bezier3();
	
    Vector3 vStartPos = Vector3.zero;
	

    void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
    {
        if (endPoint)
        {
            bezier3.Set(vStartPos, this.gameObject.transform.position, endPoint.transform.position);
        }
	}

    void OnDrawGizmos()
    {
        if (endPoint)
        {
            bezier3.OnDrawGizmos();
        }
    }    
}
