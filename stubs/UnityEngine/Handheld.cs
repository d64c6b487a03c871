// Stand-in for UnityEngine.Handheld and FullScreenMovieControlMode (engine not available here):
// there is no video output, so a movie request is only logged.
namespace UnityEngine
{
    public enum FullScreenMovieControlMode
    {
        Hidden = 3
    }

    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Log("Handheld.PlayFullScreenMovie: " + path + " (no video output here)");
            return false;
        }
    }
}
