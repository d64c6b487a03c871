/// <summary>
/// SDK platform named by the sdk config ("nosdk" keeps MAN); (int) is sent as channelid.
/// </summary>
public enum SDKPlatformType
{
	MAN = 0,	// 无SDK
	J8 = 1,
}
