/*
 * Pin kind of collectible: both constructors set the type to Pin and allocate a zeroed piece array
 * sized by ShardConfigInfo.PinCollectPieceCount, so every piece starts uncollected.
 */
using System;
using UnityEngine;

public class PinInfo : CollectEquipmentInfo, ICloneable
{
    public PinInfo()
    {
        this.type = Type.Pin;
        this.arrCollectPiece = new byte[ShardConfigInfo.Instance.PinCollectPieceCount];
    }

    public PinInfo(int _id, int _tier, string _codeName, string _name, string _description, string _assetId, int _effectRate, string _gainStageId, string _prerequisiteId)
        : base(_id, _tier, _codeName, _name,  _description, _assetId, _effectRate, _gainStageId, _prerequisiteId)
    {
        this.type = Type.Pin;
        this.arrCollectPiece = new byte[ShardConfigInfo.Instance.PinCollectPieceCount];
    }

    public object Clone()
    {
        PinInfo cloneObject = this.MemberwiseClone() as PinInfo;
        // Without this copy, marking a piece on the clone would also change the original's pieces.
        cloneObject.arrCollectPiece = (byte[])this.arrCollectPiece.Clone();

        return cloneObject;
    }
}
