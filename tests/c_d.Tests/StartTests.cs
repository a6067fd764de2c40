/*
 * Checks what the form does with the trial file at start: recording the count and volume serial,
 * counting down, and ending when the count is used up or the file is missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace c_d.Tests
{
    public class StartTests : Ui
    {
        /// <summary>
        /// statvfs fills a raw buffer, and the test reads four bytes at offset 64 as the serial it
        /// expects the form to have stored.
        /// </summary>
        [DllImport("libc")]
        static extern int statvfs(string path, byte[] buffer);

        [Fact]
        public void FreshTrialRecordsTheVolumeSerialAndLeavesNine()
        {
            WriteTrial(10);
            using (var form = Open())
                Assert.EndsWith("(Unregistered)", form.Text);
            var buffer = new byte[256];
            Assert.Equal(0, statvfs("/", buffer));
            var serial = BitConverter.ToUInt32(buffer, 64).ToString();
            var trial = File.ReadAllBytes(TrialPath);
            Assert.Equal(9, trial[1685]);
            Assert.Equal(serial.Length, trial[1686]);
            // Each digit is stored as its value rather than its character, so a serial "305" is
            // stored as 3, 0, 5.
            Assert.Equal(serial.Select(c => (byte)(c - '0')), trial.Skip(1687).Take(serial.Length));
        }

        [Fact]
        public void CountedTrialSaysWhatIsLeftAndCountsDown()
        {
            WriteTrial(5);
            // The form is created before the using block so its Show method can be handed to
            // Answer, which collects the start-up prompt. The stored count then drops from 5 to 4.
            var form = new Form1();
            using (form)
                Assert.Equal(new[] { "Prompting: Thank you for your use! You still have 5 times tryouts before registered." }, Answer(form.Show, "OK"));
            Assert.Equal(4, File.ReadAllBytes(TrialPath)[1685]);
        }

        [Fact]
        public void UsedUpTrialEndsTheProgram()
        {
            // A 1686-byte trial whose count byte 1685 is zero; the program must show its message
            // and leave the count at zero.
            var trial = new byte[1686];
            Assert.Equal(0, RunAlone(trial, "^Message$", "key --window %1 Return")[1685]);
        }

        [Fact]
        public void MissingTrialFileEndsTheProgram()
        {
            // With no trial file the program shows an error and exits, and RunAlone returns no
            // trial contents.
            Assert.Null(RunAlone(null, "^Error$", "key --window %1 Return"));
        }
    }
}
