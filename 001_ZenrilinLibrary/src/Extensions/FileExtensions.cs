using System;
using System.IO;
using System.Security.Permissions;

namespace Zenrilin.Library.Extensions
{
    public static class FileExtensions
    {
        /// <summary>
        /// Tries the access on the given file in the folder: true when it can be written there.
        /// </summary>
        public static bool HasWriteAccessToFolder(string path, FileIOPermissionAccess access)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (File.Open(path, FileMode.OpenOrCreate, (access & FileIOPermissionAccess.Write) != 0 ? FileAccess.ReadWrite : FileAccess.Read))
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
