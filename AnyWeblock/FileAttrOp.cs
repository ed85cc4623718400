/*
 * Reads a file's attributes, changes only the requested flags, and reports whether it wrote.
 */
using System.IO;

namespace AnyWeblock
{
    internal static class FileAttrOp
    {
        public static bool RemoveAttribute(string filename, FileAttributes fa)
        {
            FileAttributes fa_read = System.IO.File.GetAttributes(filename);
            // Every flag in fa must be set; ReadOnly|Hidden on a ReadOnly-only file returns false
            // unchanged.
            if ((fa_read & fa) == fa) //Has the attribute
            {
                System.IO.File.SetAttributes(filename, ~fa & fa_read);
                return true;
            }
            return false; //No attribute was removed.
        }

        public static bool AddAttribute(string filename, FileAttributes fa)
        {
            FileAttributes fa_read = System.IO.File.GetAttributes(filename);
            // Partly present flags still count as missing, so all of fa is added.
            if ((fa_read & fa) == fa) //Has attribute already
            {
                return false; //No attribute was added.
            }
            System.IO.File.SetAttributes(filename, fa | fa_read);
            return true;
        }
    }
}
