/// <summary>
/// 수집품 응모 다시 선택 정보
/// </summary>
public class CollectionReselectInfo
{
    public int selectCount;
    public CommonDefine.CostType costType;         // 비용 종류
    public int cost;                   // 비용
    public int salePercent;           // % 세일

    public CollectionReselectInfo(int _selectCount, CommonDefine.CostType _costType, int _cost, int _sale)
    {
        selectCount = _selectCount;
        costType = _costType;
        cost = _cost;
        salePercent = _sale;
    }
}
