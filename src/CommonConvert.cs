/*
 * Holds shared status and part-number constants plus static helpers that read a version suffix
 * from rtusetup.xml, clear read-only flags on a file or a directory tree, and write errors to
 * standard error.
 */
using System;
using System.IO;
using System.Xml;


namespace SAGE1_SFT_S02XY
{
    class CommonConvert
    {
        public const int CONVERSION_SUCCESS = 0;

        public const int CONVERSION_FAIL = 1;
        
        public const String CFWNum = "C3414-500-S02K3";

        public const string CPartNum = "SAGE1-SFT-S02K3";

        public const string shortFWNum = "K3";

        public static string get_prev_ver(string sPath)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(Path.Combine(sPath, "rtusetup.xml"));
                // Keeps the VER attribute text after its first 13 characters; a missing file or
                // attribute, or a shorter value, throws and returns null.
                return doc.SelectSingleNode("/RTU_SETUP/@VER").Value.Substring(13);                
            }
            catch
            {
                return null;
            }

        }
        public static void directory_writable(String directory)
        {
            // Covers every file in all subfolders, so each becomes writable.
            string[] files = Directory.GetFiles(directory, "*.*", SearchOption.AllDirectories);
            foreach (string file in files)
            {
                FileInfo fileInfo = new FileInfo(file);
                fileInfo.IsReadOnly = false;
            }  
        }
        public static void file_writable(String file)
        {
            FileInfo fileInfo = new FileInfo(file);
            
            // A missing file is skipped silently rather than throwing.
            if (fileInfo.Exists)
            {
                fileInfo.IsReadOnly = false;
            }
           
        }

        //Common Methods
        public void printErrorMsg(string msg, int type)
        {
            // For example, type 1 and msg "bad" print "Error 1: bad".
            Console.Error.WriteLine("Error " + type + ": " + msg);
        }



    }
}
