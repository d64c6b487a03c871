namespace CNet
{
    /// <summary>
    /// Handler for one received package: the server key of its frame and the package.
    /// </summary>
    public delegate void CNetPackageEvent(int key, CDataPackage pack);
}
