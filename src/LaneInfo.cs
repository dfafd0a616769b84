/*
 * Lane kind of collectible: both constructors set the type to Lane and allocate a zeroed piece
 * array sized by ShardConfigInfo.LaneCollectPieceCount, so every piece starts uncollected.
 */
using System;
using UnityEngine;

public class LaneInfo : CollectEquipmentInfo, ICloneable
{
    public LaneInfo()
    {
        this.type = Type.Lane;
        this.arrCollectPiece = new byte[ShardConfigInfo.Instance.LaneCollectPieceCount];
    }

    public LaneInfo(int _id, int _tier, string _codeName, string _name, string _description, string _assetId, int _effectRate, string _gainStageId, string _prerequisiteId)
            : base(_id, _tier, _codeName, _name, _description, _assetId, _effectRate, _gainStageId, _prerequisiteId)
    {
        this.type = Type.Lane;
        this.arrCollectPiece = new byte[ShardConfigInfo.Instance.LaneCollectPieceCount];
    }

    public object Clone()
    {
        LaneInfo cloneObject = this.MemberwiseClone() as LaneInfo;
        // MemberwiseClone shares the array reference, so the clone is given its own copy of the
        // piece bytes.
        cloneObject.arrCollectPiece = (byte[])this.arrCollectPiece.Clone();

        return cloneObject;
    }
}
