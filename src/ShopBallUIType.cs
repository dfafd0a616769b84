/// <summary>
/// The ball shop table's ViewID (BallShopProductInfo.displayType): 0 is not shown, 1 a normal
/// ball, 2 a special ball shown spinning.
/// </summary>
public enum ShopBallUIType
{
	Display_Spin = 2,
}
