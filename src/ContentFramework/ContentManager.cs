namespace ContentFramework
{
    /// <summary>
    /// Points the content framework at the folder that holds the content.
    /// </summary>
    public class ContentManager
    {
        /// <summary>
        /// Sets a static path, so the last instance built decides the folder for every reader.
        /// </summary>
        public ContentManager(string contentPath) => ContentPath = contentPath;

        public static string ContentPath { get; private set; }
    }
}
