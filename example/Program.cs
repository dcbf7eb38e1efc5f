/*
 * Looks up the previous version in the directory named by the first argument, clears read-only
 * flags there, then prints that version.
 */
using System;

namespace SAGE1_SFT_S02XY
{
    class Program
    {
        static int Main(string[] args)
        {
            string ver = CommonConvert.get_prev_ver(args[0]);
            // With no version found, the directory is left untouched and the failure code is
            // returned.
            if (ver == null)
            {
                new CommonConvert().printErrorMsg("No previous version in " + args[0], CommonConvert.CONVERSION_FAIL);
                return CommonConvert.CONVERSION_FAIL;
            }
            CommonConvert.directory_writable(args[0]);
            Console.WriteLine(ver);
            return CommonConvert.CONVERSION_SUCCESS;
        }
    }
}
