/// <summary>
/// Holds an id with a reward cost type and cost amount, each copied as given by the constructor.
/// </summary>
public class BallSubstituteInfo
{
    public int id;
    public CommonDefine.RewardCostType costType;
    public int cost;

    public BallSubstituteInfo(int _id, CommonDefine.RewardCostType _costType, int _cost)
    {
        id = _id;
        costType = _costType;
        cost = _cost;
    }
}
