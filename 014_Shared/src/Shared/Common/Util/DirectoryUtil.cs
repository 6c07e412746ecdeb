/*
 * Recursively copies a directory tree's files into a destination, creating directories as needed
 * and, unless overwrite is set, leaving existing destination files untouched.
 */
namespace Shared.Common.Util;

public static class DirectoryUtil
{
    public static void CopyDirectory(string sourceDir, string destDir, bool overwrite = false)
    {
        // Create destination directory if it doesn't exist
        if (!Directory.Exists(destDir))
            Directory.CreateDirectory(destDir);

        // Copy files
        foreach (string file in Directory.GetFiles(sourceDir))
        {
            string destFile = Path.Combine(destDir, Path.GetFileName(file));
            // Existence is checked first, so passing overwrite true to File.Copy replaces a file
            // only when overwrite was requested.
            if (overwrite || !File.Exists(destFile))
                File.Copy(file, destFile, overwrite: true);
        }

        // Recursively copy subdirectories
        foreach (string subDir in Directory.GetDirectories(sourceDir))
        {
            string destSubDir = Path.Combine(destDir, Path.GetFileName(subDir));
            CopyDirectory(subDir, destSubDir, overwrite);
        }
    }
    
    
}
