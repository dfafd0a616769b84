using MelmeRen;
using UnityEngine;

public partial class SelroTo
{
	/// <summary>
	/// The reverse of TransformToBowlingVector: the position back through ShortToFloat, the Euler
	/// angles through ShortToFloatNoPoint, so what arrives keeps the precision the wire gave it.
	/// </summary>
	void BowlingVectorToTransform(CBowlingVector bowlingVector, out Vector3 position, out Quaternion rotation)
	{
		position = new Vector3(Utility.ShortToFloat(bowlingVector.fPosX), Utility.ShortToFloat(bowlingVector.fPosY), Utility.ShortToFloat(bowlingVector.fPosZ));
		rotation = Quaternion.Euler(Utility.ShortToFloatNoPoint(bowlingVector.fRotX), Utility.ShortToFloatNoPoint(bowlingVector.fRotY), Utility.ShortToFloatNoPoint(bowlingVector.fRotZ));
	}
}
