// Stand-in: the OpenGL window and its context are a renderer, which this library does not hold.
// The application's real GameWindow replaces this file; here RestoreContext has no context to
// make current again, so it does nothing.
namespace OpenTK
{
    public class GameWindow
    {
        /// <summary>
        /// Makes the window's OpenGL context current again after a native panel has run.
        /// </summary>
        public static void RestoreContext()
        {
        }
    }
}
