using System;
using System.IO;

/// <summary>
/// Checks of values typed into the pages.
/// </summary>
public static class Utility
{
    /// <summary>
    /// True when the text names a mailbox folder path ("Inbox/Tracked"): every part between
    /// the separators is a non-empty name that a folder on disk can have.
    /// </summary>
    public static bool IsValidLocalFolder(string folder)
    {
        if (String.IsNullOrEmpty(folder))
            return false;
        foreach (string part in folder.Split('/', '\\'))
            if (part.Trim().Length == 0 || part == "." || part == ".." || part.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return false;
        return true;
    }
}
