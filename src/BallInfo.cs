/*
 * Plain data record for one ball type: identifiers, display text, asset ID and the throwing values
 * (power range, left and right tilt power, mass, throw height). The constructor copies each
 * argument into its field with no checks, so a range such as throwPowerMin to throwPowerMax stays
 * exactly as supplied.
 */
using UnityEngine;

public class BallInfo
{
    private const string ballPath = "Ball/ball";
    private const string ballIconPath = "Ball/ballicon";

    public int id;
    public string codeName;
    public string name;
    public string assetId;
    public float throwPowerMin;
    public float throwPowerMax;
    public float tiltPowerLeft;
    public float tiltPowerRight;
    public float ballMass;
    public float throwHeight;
    public string description;

    public BallInfo(int _id, string _codeName, string _name, string _assetId, float _throwPowerMin, float _throwPowerMax, float _tiltPowerLeft, float _tiltPowerRight, float _ballMass,
        float _throwHeight, string _description)
    {
        id = _id;
        assetId = _assetId;
        codeName = _codeName;
        name = _name;
        throwPowerMin = _throwPowerMin;
        throwPowerMax = _throwPowerMax;
        tiltPowerLeft = _tiltPowerLeft;
        tiltPowerRight = _tiltPowerRight;
        ballMass = _ballMass;
        throwHeight = _throwHeight;
        description = _description;
    }
}
