/*
 * Picks ABLoadAsyn's path; in CLoaderManager only Scene is handled differently.
 */
namespace CLoader
{
    /// <summary>
    /// 加载类型：普通资源、场景包（只加载包，场景由CSceneManager切换）、图集
    /// </summary>
    public enum LoadType
    {
        Common,
        Scene,
        Atlas
    }
}
