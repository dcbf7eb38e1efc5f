/*
 * Tests the conversion helpers against a temporary directory: version lookup from rtusetup.xml,
 * recursive and single-file clearing of read-only flags, and error output to standard error.
 * ReadOnlyFile builds the read-only fixtures that the clearing tests then reset.
 */
using System;
using System.IO;
using Xunit;

namespace SAGE1_SFT_S02XY
{
    public class CommonConvertTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with its own empty
        /// directory.
        /// </summary>
        string dir = Directory.CreateTempSubdirectory().FullName;

        string ReadOnlyFile(string name)
        {
            string file = Path.Combine(dir, name);
            // Creating parent folders lets a name with a subpath, such as sub/b.txt, work.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "x");
            new FileInfo(file).IsReadOnly = true;
            return file;
        }

        [Fact]
        public void get_prev_ver_reads_short_number_or_null()
        {
            Assert.Null(CommonConvert.get_prev_ver(dir));
            // The expected K2 is the last two characters of the VER value C3414-500-S02K2.
            File.WriteAllText(Path.Combine(dir, "rtusetup.xml"), "<RTU_SETUP VER=\"C3414-500-S02K2\"/>");
            Assert.Equal("K2", CommonConvert.get_prev_ver(dir));
        }

        [Fact]
        public void directory_writable_clears_nested_files()
        {
            string top = ReadOnlyFile("a.txt"), nested = ReadOnlyFile("sub/b.txt");
            CommonConvert.directory_writable(dir);
            Assert.False(new FileInfo(top).IsReadOnly);
            Assert.False(new FileInfo(nested).IsReadOnly);
            // A missing directory throws, unlike a missing file in file_writable.
            Assert.Throws<DirectoryNotFoundException>(() => CommonConvert.directory_writable(Path.Combine(dir, "none")));
        }

        [Fact]
        public void file_writable_clears_file_and_skips_missing()
        {
            string file = ReadOnlyFile("a.txt");
            CommonConvert.file_writable(file);
            Assert.False(new FileInfo(file).IsReadOnly);
            // This passes as long as no exception is thrown for the missing path.
            CommonConvert.file_writable(Path.Combine(dir, "none"));
        }

        [Fact]
        public void printErrorMsg_writes_message_and_type_to_stderr()
        {
            StringWriter error = new StringWriter();
            // Redirecting standard error lets the test read the message and numeric type back.
            Console.SetError(error);
            new CommonConvert().printErrorMsg("bad value", 7);
            Assert.Contains("bad value", error.ToString());
            Assert.Contains("7", error.ToString());
        }
    }
}
