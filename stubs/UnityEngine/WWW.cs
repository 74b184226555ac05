// Stand-in for Unity's WWW, local files only: SQLiteQueriesClass reads the save database from
// streamingAssetsPath with it on Android. The file is read at once; any other address answers with an error.
using System;
using System.IO;

namespace UnityEngine
{
    public partial class WWW
    {
        /// <summary>
        /// Always done; Unity's WWW loads in the background.
        /// </summary>
        public bool isDone => true;
        public byte[] bytes { get; } = new byte[0];
        public string error { get; }

        public WWW(string url)
        {
            string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? url.Substring("file://".Length) : url;
            if (File.Exists(path)) bytes = File.ReadAllBytes(path);
            else error = "cannot reach " + url;
        }
    }
}
