/*
 * Drives the main form through its encrypt and decrypt buttons with scripted dialog replies, then
 * checks the dialog messages and the files each run leaves behind. Each test writes a seeded
 * random original. The Encrypt and Decrypt helpers pick the files, set the password and click the
 * action button. The first test also pins the encrypted layout: a 32-byte key, a 16-byte IV, a
 * password-length byte, the password digits each XORed with 4, then the AES data. The constructor
 * writes a trial count of 10, so every test starts from the same trial state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Xunit;

namespace c_d.Tests
{
    public class FileTests : Ui
    {
        public FileTests()
        {
            WriteTrial(10);
        }

        /// <summary>
        /// Writes size pseudo-random bytes to original.dat and returns its path. Seeding Random
        /// with size makes the content the same for a given size, and every call overwrites the
        /// same file.
        /// </summary>
        string Original(int size)
        {
            var bytes = new byte[size];
            new Random(size).NextBytes(bytes);
            File.WriteAllBytes(PathOf("original.dat"), bytes);
            return PathOf("original.dat");
        }

        /// <summary>Makes the file read-only for every user, root too (chattr +i), or writable again.</summary>
        static void ReadOnly(string path, bool on)
        {
            // Runs chattr without a shell and waits for it. Only setting the flag must succeed, so
            // clearing it in a finally block does not fail when the file was never made immutable
            // or never created.
            using (var chattr = Process.Start(new ProcessStartInfo("chattr", (on ? "+i \"" : "-i \"") + path + "\"") { UseShellExecute = false }))
            {
                chattr.WaitForExit();
                if (on) Assert.Equal(0, chattr.ExitCode);
            }
        }

        /// <summary>File > Open the encrypted file needs..., the upper Browse, the password, Encrypt.</summary>
        static List<string> Encrypt(Form1 form, string original, string encrypted, string password, params string[] replies)
        {
            Answer(form.MenuItem2.PerformClick, original);
            Answer(form.Button3.PerformClick, encrypted);
            form.TextBox1.Text = password;
            // Only the messages raised by this last click are returned, with the replies answering
            // them in order. Whatever the two file picks above produce is not returned.
            return Answer(form.Button1.PerformClick, replies);
        }

        /// <summary>File > Open the decrypted file needs..., the lower Browse, the password, Decrypt.</summary>
        static List<string> Decrypt(Form1 form, string encrypted, string decrypted, string password, params string[] replies)
        {
            Answer(form.MenuItem3.PerformClick, encrypted);
            Answer(form.Button4.PerformClick, decrypted);
            form.TextBox1.Text = password;
            return Answer(form.Button2.PerformClick, replies);
        }

        [Fact]
        public void EncryptWritesKeyIvPasswordAndAesData()
        {
            var original = Original(1000);
            using (var form = Open())
            {
                // The single OK answers the completion message, and the title then shows the
                // finished progress.
                Assert.Equal(new[] { "Info: Encrypt operations have completed !" }, Encrypt(form, original, PathOf("encrypted.dat"), "2468", "OK"));
                Assert.Equal("Progress: 100%", form.Text);
            }
            var encrypted = File.ReadAllBytes(PathOf("encrypted.dat"));
            // Byte 48 holds the password length and bytes 49 to 52 hold its digits XORed with 4,
            // so "2468" is stored as 6, 0, 2, 12.
            Assert.Equal(4, encrypted[48]);
            Assert.Equal(new byte[] { 2 ^ 4, 4 ^ 4, 6 ^ 4, 8 ^ 4 }, encrypted.Skip(49).Take(4));
            using (var aes = new RijndaelManaged())
            {
                // Key and IV are read back from the first 48 bytes. The ciphertext starts at 53
                // because a four-digit password fills bytes 49 to 52, and decrypting it must give
                // the original bytes.
                var decryptor = aes.CreateDecryptor(encrypted.Take(32).ToArray(), encrypted.Skip(32).Take(16).ToArray());
                Assert.Equal(File.ReadAllBytes(original), decryptor.TransformFinalBlock(encrypted, 53, encrypted.Length - 53));
            }
        }

        [Fact]
        public void EncryptDeletesTheOriginalOnlyWhenAskedAndConfirmed()
        {
            var original = Original(300);
            using (var form = Open())
            {
                // With the delete option on, a completed encrypt is followed by a confirmation: No
                // keeps the original, while Yes deletes it and reports the deletion.
                form.CheckBox1.Checked = true;
                Assert.Equal(new[] { "Info: Encrypt operations have completed !", "Confirm: Are you sure you want to delete the original file ?" },
                    Encrypt(form, original, PathOf("kept.dat"), "1", "OK", "No"));
                Assert.True(File.Exists(original));
                Assert.Equal(new[] { "Info: Encrypt operations have completed !", "Confirm: Are you sure you want to delete the original file ?", "Info: Delete operations have completed !" },
                    Encrypt(form, original, PathOf("encrypted.dat"), "1", "OK", "Yes", "OK"));
                Assert.False(File.Exists(original));
            }
        }

        [Fact]
        public void EncryptRefusesAMissingPasswordALetterAndTheSameName()
        {
            var original = Original(100);
            using (var form = Open())
            {
                // An empty password and one containing a letter are refused before any output is
                // written, as the assert after them checks.
                Assert.Equal(new[] { "Prompting: Please select the original file and enter password first!" }, Encrypt(form, original, PathOf("encrypted.dat"), "", "OK"));
                Assert.Equal(new[] { "Prompting: Please enter the numerical digits password!" }, Encrypt(form, original, PathOf("encrypted.dat"), "12a4", "OK"));
                Assert.False(File.Exists(PathOf("encrypted.dat")));
                Answer(form.MenuItem2.PerformClick, original);
                // Picks the original itself as the target, and the extra Yes reply answers a
                // further dialog raised by this pick. The encrypt click then refuses the duplicate
                // name.
                Answer(form.Button3.PerformClick, original, "Yes");
                form.TextBox1.Text = "1234";
                Assert.Equal(new[] { "Prompting: Duplicate file name!" }, Answer(form.Button1.PerformClick, "OK"));
            }
            // The refused run leaves the original at its full 100 bytes.
            Assert.Equal(100, new FileInfo(original).Length);
        }

        [Theory]
        [InlineData(5000)]
        [InlineData(4945)]
        public void DecryptGivesTheOriginalBack(int size)
        {
            var original = Original(size);
            using (var form = Open())
            {
                Encrypt(form, original, PathOf("encrypted.dat"), "907", "OK");
                Assert.Equal(new[] { "Info: Decrypt operations have completed !" }, Decrypt(form, PathOf("encrypted.dat"), PathOf("decrypted.dat"), "907", "OK"));
            }
            Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(PathOf("decrypted.dat")));
            // Without the delete option, the encrypted file stays after decrypting.
            Assert.True(File.Exists(PathOf("encrypted.dat")));
        }

        [Fact]
        public void EncryptAndDecryptReadOnlyFiles()
        {
            var original = Original(700);
            // The original, and later the encrypted file, are made immutable, so both operations
            // must work on files that can only be read. The finally block clears the flag so the
            // files can be changed or removed afterwards.
            ReadOnly(original, true);
            try
            {
                using (var form = Open())
                {
                    Assert.Equal(new[] { "Info: Encrypt operations have completed !" }, Encrypt(form, original, PathOf("encrypted.dat"), "31", "OK"));
                    ReadOnly(PathOf("encrypted.dat"), true);
                    Assert.Equal(new[] { "Info: Decrypt operations have completed !" }, Decrypt(form, PathOf("encrypted.dat"), PathOf("decrypted.dat"), "31", "OK"));
                }
                Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(PathOf("decrypted.dat")));
            }
            finally
            {
                ReadOnly(original, false);
                ReadOnly(PathOf("encrypted.dat"), false);
            }
        }

        [Fact]
        public void DecryptRefusesAWrongPasswordAndAShortFileAndKeepsTheOutput()
        {
            var original = Original(200);
            // 48 bytes hold a key and IV but not the password-length byte, so this file must be
            // reported corrupt.
            File.WriteAllBytes(PathOf("short.dat"), new byte[48]);
            // kept.dat is chosen as the output of the wrong-password run, and its text must be
            // unchanged afterwards. The corrupt run must create no output file at all.
            File.WriteAllText(PathOf("kept.dat"), "kept");
            using (var form = Open())
            {
                Encrypt(form, original, PathOf("encrypted.dat"), "1234", "OK");
                Answer(form.MenuItem3.PerformClick, PathOf("encrypted.dat"));
                Answer(form.Button4.PerformClick, PathOf("kept.dat"), "Yes");
                // The digits of the right password in another order still fail the check.
                form.TextBox1.Text = "1243";
                Assert.Equal(new[] { "Warning: The password you entered is incorrect. Please try again ." }, Answer(form.Button2.PerformClick, "OK"));
                Assert.Equal(new[] { "Warning!!!: This file is corrupt and cannot be decrypted !" },
                    Decrypt(form, PathOf("short.dat"), PathOf("short-out.dat"), "1234", "OK"));
            }
            Assert.Equal("kept", File.ReadAllText(PathOf("kept.dat")));
            Assert.False(File.Exists(PathOf("short-out.dat")));
        }

        [Fact]
        public void DecryptDeletesTheEncryptedFileWhenAskedAndConfirmed()
        {
            var original = Original(300);
            using (var form = Open())
            {
                Encrypt(form, original, PathOf("encrypted.dat"), "55", "OK");
                // With the encrypted-file delete option on, confirming with Yes removes the
                // encrypted file while the decrypted copy still matches the original.
                form.CheckBox2.Checked = true;
                Assert.Equal(new[] { "Info: Decrypt operations have completed !", "Confirm: Are you sure you want to delete the encrypted file ?", "Info: Delete operations have completed !" },
                    Decrypt(form, PathOf("encrypted.dat"), PathOf("decrypted.dat"), "55", "OK", "Yes", "OK"));
            }
            Assert.False(File.Exists(PathOf("encrypted.dat")));
            Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(PathOf("decrypted.dat")));
        }
    }
}
