/// <summary>
/// The iOS SDK class that BindCustom registers. J8SDKInterface.Instance does not pick it, and no
/// native SDK is linked, so its calls are the base class's (Pay answers nothing: unpaid).
/// </summary>
public class J8SDKInterfaceIOS : J8SDKInterface
{
}
