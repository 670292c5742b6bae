using System;
using System.IO;
using System.Security.Permissions;

namespace Zenrilin.Library.Extensions
{
    public static class FileExtensions
    {
        /// <summary>
        /// Opens the given file in the folder for writing: true when it can be written there.
        /// </summary>
        public static bool HasWriteAccessToFolder(string path, FileIOPermissionAccess access)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (File.Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                }
                File.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
