/*
 * Plain data record for one character: id, code name, name, asset ID, description and an effect
 * group ID, each copied from the constructor with no checks.
 */
using UnityEngine;

public class CharInfo
{
    public int id;
    public string codeName;
    public string name;
    public int effectGroupID;
    public string assetId;
    public string description;

    public CharInfo(int _id, string _codeName, string _name, int _effectGroupID, string _assetId, string _description)
    {
        id = _id;
        assetId = _assetId;
        codeName = _codeName;
        name = _name;
        effectGroupID = _effectGroupID;
        description = _description;
    }
}
