/*
 * Computes lowercase hex MD5 digests of strings, byte arrays, files and directory trees, and
 * returns null instead of throwing on most failures. A file digest hashes the content, then
 * MergeMD5s hashes that hex joined with the file name. A directory digest merges every nested
 * file's digest with the directory name, so renaming changes the result even when the contents are
 * identical.
 */
using System;
using System.Text;
using System.Security.Cryptography;

using System.IO;
using System.Collections.Generic;

namespace ElreNex
{
    public static class MD5Complete
    {
        /// <summary>
        /// Give a file path and it will return the MD5 hash for it. Merges the Md5 hash of the data inside the file with the file's name.
        /// </summary>
        public static string GetMD5File(string path)
        {
            // Drops one trailing backslash so that Path.GetFileName below returns the name rather
            // than an empty string; an empty or null path throws here, outside the try.
            path = PathToPathFile(path);
            if (!File.Exists(path))
            {
                return null;
            }
            
            string md5Result;

            try
            {
                // Example: content hex h and name "a.txt" give the MD5 of the text h + "a.txt",
                // not h itself.
                md5Result = MergeMD5s(GetMD5(File.ReadAllBytes(path)), Path.GetFileName(path));
            }
            catch
            {
                return null;
            }

            return md5Result;
        }

        public static string GetMd5Directory(string path)
        {
            path = PathToPathFile(path);

            if (!Directory.Exists(path + "\\"))
            {
                return null;
            }

            string[] files;
            List<string> md5s = new List<string>();

            string md5Result;

            try
            {
                // Lists files recursively; the merged digest depends on the order of this array,
                // and a file whose digest is null adds nothing to the concatenation.
                files = Directory.GetFiles(path + "\\", "*", SearchOption.AllDirectories);

                foreach (string file in files)
                {
                    md5s.Add(GetMD5File(file));
                }

                md5s.Add(Path.GetFileName(path));

                md5Result = MergeMD5s(md5s.ToArray());
            }
            catch (Exception)
            {
                return null;
            }

            return md5Result;
        }

        /// <summary>
        /// Combine all strings entered into a single Md5.
        /// </summary>
        public static string MergeMD5s(params string[] md5s)
        {
            string mergedMd5s;
            byte[] hash;
            StringBuilder sb;
            int i;

            try
            {
                mergedMd5s = "";

                foreach (string md5 in md5s)
                {
                    mergedMd5s += md5;
                }

                // Uses Encoding.Default, while GetMD5(string) uses UTF8, so MergeMD5s(s) can
                // differ from GetMD5(s) for non-ASCII text; an empty array hashes the empty
                // string.
                hash = MD5.Create().ComputeHash(Encoding.Default.GetBytes(mergedMd5s));

                sb = new StringBuilder();
                for (i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("x2"));
                }
            }
            catch (Exception)
            {
                return null;
            }


            return sb.ToString();
        }

        public static string GetMD5(string str)
        {
            try
            {
                return GetMD5Base(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str)));
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static string GetMD5(byte[] bytes)
        {
            try
            {
                // A null array makes ComputeHash throw, and that exception is turned into a null
                // result.
                return GetMD5Base(MD5.Create().ComputeHash(bytes));
            }
            catch (Exception)
            {
                return null;
            }
        }
        private static string GetMD5Base(byte[] data)
        {
            try
            {
                StringBuilder sBuilder = new StringBuilder();

                for (int i = 0; i < data.Length; i++)
                {
                    // The format "x2" gives two lowercase hex digits per byte, so 0x0A becomes
                    // "0a" and a 16-byte MD5 becomes 32 characters.
                    sBuilder.Append(data[i].ToString("x2"));
                }

                return sBuilder.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string PathToPathFile(string path)
        {
            // Removes only one backslash: C:\a\\ becomes C:\a\.
            if (path[path.Length - 1] == '\\')
                return path.Remove(path.Length - 1);

            return path;
        }
    }
}
