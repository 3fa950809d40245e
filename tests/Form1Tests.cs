/*
 * Drives the save button end to end. It writes a three-point profile to a temporary folder, clicks
 * the button, and checks the Guri file against a signature that End writes to another file.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Guri_Cam.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void Save_Guri_file_writes_the_header_the_profile_points_and_the_signature()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            Data.CamProfile = dir + "profile.txt";
            Data.GuriFilePath = dir + "cam.gri";
            File.WriteAllLines(Data.CamProfile, new[] { "10 0 0", "11 5 0", "12 10 0" });

            using (Form1 form = new Form1())
            {
                // The form is shown first because Button.PerformClick raises Click only when the
                // button can be selected, which needs it to be visible.
                form.Show();
                form.btnSaveGuri.PerformClick();
            }

            // 署名は End が書くものと同じ（# の後の日時を除く）
            new SaveGuriFile().End(dir + "signature.txt");
            Encoding enc = Encoding.GetEncoding("Shift-JIS");
            string[] signature = File.ReadAllLines(dir + "signature.txt", enc);
            string[] lines = File.ReadAllLines(Data.GuriFilePath, enc);
            Assert.Equal(6, lines.Length);
            Assert.Equal(new[] { "70   80  0    11", "10 0 0", "11 5 0", "12 10 0", signature[0] }, lines.Take(5));
            Assert.Equal(signature[1].Split('#')[0], lines[5].Split('#')[0]);
        }
    }
}
