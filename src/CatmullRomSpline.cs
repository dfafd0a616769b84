/*
 * Evaluates one Catmull-Rom segment between p1 and p2, with p0 and p3 shaping the ends: t=0 gives
 * p1 and t=1 gives p2.
 */
using UnityEngine;
	
public class CatmullRomSpline
{
	public CatmullRomSpline() {}

	public static Vector3 PointOnCurve( Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t )
	{
		Vector3 v;
		v = new Vector3();
		//'0.5 는 tension 값
		float ba = ( -t + 2.0f*t*t - t*t*t ) *0.5f;
		float bb = ( 2.0f - 5.0f*t*t + 3.0f*t*t*t ) *0.5f;
		float bc = ( t + 4.0f*t*t - 3.0f*t*t*t ) *0.5f;
		float bd = ( -t*t + t*t*t ) *0.5f;

		v.x = p0.x*ba + p1.x*bb + p2.x*bc + p3.x*bd;
		v.y = p0.y*ba + p1.y*bb + p2.y*bc + p3.y*bd;
		v.z = p0.z*ba + p1.z*bb + p2.z*bc + p3.z*bd;
		return v;
	}
}
