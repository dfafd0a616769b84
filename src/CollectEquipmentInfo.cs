/// <summary>
/// 수집품 정보
/// </summary>
public abstract class CollectEquipmentInfo
{
    /// <summary>
    /// Set by the subclass constructors: Pin for PinInfo, Lane for LaneInfo.
    /// </summary>
    public enum Type { Pin, Lane }

    public Type type;
    public int id;
    public int tier;
    public string codeName;
    public string name;
    public string description;
    public string assetId;
    public int effectRate;
    public string gainStageId;
    public string prerequisiteId;     // 언락시 필요한 아이템 ID( ex - 1,2,3 )

    /// <summary>
    /// 조각 정보
    /// </summary>
    public byte[] arrCollectPiece;
    /// <summary>
    /// When true, the progress properties short-circuit: IsUnlock is true, IsCollecting and
    /// IsComplete are false, and RemainPieceCount is 0.
    /// </summary>
    public bool isActive;

    public CollectEquipmentInfo()
    {
    }

    /// <summary>
    /// Leaves arrCollectPiece unset; the Pin and Lane subclasses allocate it after this runs, sized
    /// from ShardConfigInfo.
    /// </summary>
    public CollectEquipmentInfo(int _id, int _tier, string _codeName, string _name, string _description, string _assetId, int _effectRate, string _gainStageId, string _prerequisiteId)
    {
        id = _id;
        tier = _tier;
        codeName = _codeName;
        name = _name;
        description = _description;
        assetId = _assetId;
        effectRate = _effectRate;
        gainStageId = _gainStageId;
        prerequisiteId = _prerequisiteId;
        isActive = false;
    }

    public string Name { get { return DesignDataLocalization.Instance.Get(name); } }
    public string Description { get { return DesignDataLocalization.Instance.Get(description); } }

    /// <summary>
    /// A piece counts as collected only when its byte is exactly 1; slot must lie within the array.
    /// </summary>
    public virtual bool IsCollectSlot(int slot) { return this.arrCollectPiece[slot] == 1; }
    public string[] PrerequisiteIds { get { return prerequisiteId.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries); } }
    public virtual bool IsUnlock
    {
        get
        {
            if (this.isActive)
                return true;
            if (this.IsComplete)
                return true;
            // The string "0" marks an item with no prerequisite.
            if (prerequisiteId == "0")
                return true;

            // Every numeric prerequisite must be owned according to EquipmentManager; entries that
            // fail to parse are skipped, and an empty string yields no entries and so unlocks.
            // Example: "1,2,3" with item 2 not owned returns false.
            foreach (string prerId in PrerequisiteIds)
            {
                int newVar = 0;
                if (int.TryParse(prerId, out newVar) && !EquipmentManager.Instance.IsMyCollectEquipment(newVar))
                    return false;
            }

            return true;
        }
    }
    public virtual bool IsCollecting
    {
        get
        {
            // Collecting is the unlocked, not yet active state.
            if (isActive)
                return false;
            if (IsUnlock)
                return true;
            return false;
        }
    }
    public virtual int RemainPieceCount
    {
        get
        {
            if (this.isActive)
                return 0;
            int nNoneCollectCount = 0;
            // Counts zero bytes, so [1,0,1,0] gives 2.
            foreach (byte b in this.arrCollectPiece)
            {
                if (b == 0)
                    nNoneCollectCount++;
            }
            return nNoneCollectCount;
        }
    }
    public virtual bool IsComplete
    {
        get
        {
            // An active item reports false even when all pieces are set, so complete here means
            // fully collected but not yet active.
            if (this.isActive)
                return false;
            foreach (byte b in this.arrCollectPiece)
            {
                if (b == 0)
                    return false;
            }
            return true;
        }
    }

    public override bool Equals(object obj)
    {
        CollectEquipmentInfo info = obj as CollectEquipmentInfo;

        // Compares only isActive, IsUnlock and the piece bytes, not id or any other data, so two
        // different items in the same state compare equal.
        if (this.isActive.Equals(info.isActive) && this.IsUnlock.Equals(info.IsUnlock) && this.EqualsCollection(info))
            return true;

        return false;
    }

    public virtual bool EqualsCollection(CollectEquipmentInfo info)
    {
        // Arrays of different length are unequal before any byte is compared.
        if (!this.arrCollectPiece.Length.Equals(info.arrCollectPiece.Length))
            return false;

        for (int i = 0; i < this.arrCollectPiece.Length; i++)
            if (!this.arrCollectPiece[i].Equals(info.arrCollectPiece[i]))
                return false;

        return true;
    }
}
