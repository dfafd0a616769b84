/// <summary>
/// The generated game-server-to-client stub under the name SelroTo uses, attached to the client whose
/// FrameMove hands it the received messages.
/// </summary>
public class BowlingKingGS2CStub : BowlingKingGS2C.Stub
{
	public BowlingKingGS2CStub(UnBrokenSocket.Client client)
	{
		client.AttachStub(this);
	}
}
