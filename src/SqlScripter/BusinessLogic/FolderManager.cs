using System;
using System.Collections.Generic;
using System.IO;

namespace SqlScripter.BusinessLogic
{
    /// <summary>
    /// Holds text writes below one folder until Flush; the static members are the file operations
    /// the package build uses, with Windows paths mapped to this platform.
    /// </summary>
    public class FolderManager : IDisposable
    {
        // Every manager not yet disposed, so ReadAllText can see what they hold.
        private static readonly List<FolderManager> openManagers = new List<FolderManager>();

        private readonly Dictionary<string, string> heldTexts = new Dictionary<string, string>();
        private readonly string path;
        private readonly bool deleteOnDispose;

        public FolderManager(string path, bool deleteOnDispose)
        {
            this.path = MapPath(path);
            this.deleteOnDispose = deleteOnDispose;
            openManagers.Add(this);
        }

        /// <summary>
        /// Turns the "\" separators of Windows paths into this platform's separator.
        /// </summary>
        public static string MapPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public void WriteText(string folder, string fileName, string text)
        {
            heldTexts[Path.GetFullPath(Path.Combine(path, MapPath(folder), fileName))] = text;
        }

        public void Flush()
        {
            foreach (KeyValuePair<string, string> heldText in heldTexts)
            {
                WriteAllText(heldText.Key, heldText.Value);
            }
            heldTexts.Clear();
        }

        /// <summary>
        /// What is not flushed is dropped; the folder is removed only when deleteOnDispose.
        /// </summary>
        public void Dispose()
        {
            openManagers.Remove(this);
            heldTexts.Clear();
            if (deleteOnDispose && Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// A missing folder has no files.
        /// </summary>
        public static string[] GetFiles(string path, string searchPattern, SearchOption searchOption)
        {
            string folder = MapPath(path);
            return Directory.Exists(folder) ? Directory.GetFiles(folder, searchPattern, searchOption) : Array.Empty<string>();
        }

        public static void CopyFile(string source, string target)
        {
            File.Copy(MapPath(source), MapPath(target), true);
        }

        public static void WriteAllText(string path, string text)
        {
            File.WriteAllText(MapPath(path), text);
        }

        /// <summary>
        /// Returns null where there is no file; with pending, a text that a manager holds for the
        /// path and has not flushed yet comes first.
        /// </summary>
        public static string ReadAllText(string path, bool pending)
        {
            string file = MapPath(path);
            if (pending)
            {
                string fullPath = Path.GetFullPath(file);
                foreach (FolderManager manager in openManagers)
                {
                    string text;
                    if (manager.heldTexts.TryGetValue(fullPath, out text))
                    {
                        return text;
                    }
                }
            }
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }
    }
}
