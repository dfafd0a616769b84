// Stand-in for the small Bezier3 curve helper CurveGizmo uses: Set keeps the curve's three points;
// OnDrawGizmos draws nothing, as there is no editor to draw gizmos in.
using UnityEngine;

public class Bezier3
{
	public Vector3 P0 { get; private set; }
	public Vector3 P1 { get; private set; }
	public Vector3 P2 { get; private set; }

	public void Set(Vector3 p0, Vector3 p1, Vector3 p2)
	{
		P0 = p0;
		P1 = p1;
		P2 = p2;
	}

	public void OnDrawGizmos()
	{
	}
}
