/*
 * Checks Check_Drive_SMART against 512-byte blocks written to a fresh temporary folder that the
 * SMARTTOOL_DIR environment variable points at, one file per drive letter. The cases are an
 * all-zero block, a block with byte 0x11 set, a block with only byte 0x10 set, a file that is too
 * short and a letter with no file. The folder is removed afterwards.
 */
using System;
using System.IO;
using DataLibrary.Util;
using Xunit;

namespace SportsDriveRecorder.Tests.DataLibrary
{
    /// <summary>Runs through the stand-in of stubs/SmartTool, which reads $SMARTTOOL_DIR/&lt;drive&gt;.bin.</summary>
    public class CheckDriveSmartTests
    {
        [Fact]
        public void Check_Drive_SMART_ReportsAnErrorForCodes1To0xFFAndForAnUnreadableDrive()
        {
            // A Guid in the folder name keeps repeated runs from reusing or colliding with an
            // earlier folder.
            string dir = Path.Combine(Path.GetTempPath(), "smart-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("SMARTTOOL_DIR", dir);
            try
            {
                byte[] block = new byte[512];
                File.WriteAllBytes(Path.Combine(dir, "C.bin"), block);
                block[0x11] = 0x01;
                File.WriteAllBytes(Path.Combine(dir, "D.bin"), block);
                // The same block is reused, so byte 0x11 is cleared again to leave only byte 0x10
                // set for E.
                block[0x10] = 0x01; block[0x11] = 0x00;
                File.WriteAllBytes(Path.Combine(dir, "E.bin"), block);
                File.WriteAllBytes(Path.Combine(dir, "F.bin"), new byte[100]);

                Assert.False(CheckDriveSmart.Check_Drive_SMART('C'));
                Assert.True(CheckDriveSmart.Check_Drive_SMART('D'));
                Assert.False(CheckDriveSmart.Check_Drive_SMART('E'));
                Assert.True(CheckDriveSmart.Check_Drive_SMART('F'));
                Assert.True(CheckDriveSmart.Check_Drive_SMART('G'));
            }
            finally
            {
                // Recursive delete in finally removes the folder even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }
    }
}
