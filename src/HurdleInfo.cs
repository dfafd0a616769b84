/*
 * Plain record for one preset row, filled once through the constructor and then read by other
 * classes.
 */
using UnityEngine;

public class HurdleInfo
{
    public int id;
    public int hurdleId;
    public int pinId;
    public int pinCount;
    public bool isSave;

    public HurdleInfo(int _id, int _hurdleId, int _pinId, int _pinCount, bool _isSave)
    {
        id = _id;
        hurdleId = _hurdleId;
        pinId = _pinId;
        pinCount = _pinCount;
        isSave = _isSave;
    }
}
