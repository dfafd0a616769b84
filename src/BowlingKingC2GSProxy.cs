/// <summary>
/// The generated client-to-game-server proxy under the name SelroTo uses, attached to the client it sends
/// through.
/// </summary>
public class BowlingKingC2GSProxy : BowlingKingC2GS.Proxy
{
	public BowlingKingC2GSProxy(UnBrokenSocket.Client client)
	{
		client.AttachProxy(this);
	}
}
