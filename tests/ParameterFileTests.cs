/*
 * Checks the parameter file round trip through the static Data fields. The constructor points
 * Data.ParameterFilePath at a new, empty temporary folder, so each test starts with no parameter
 * file. Set fills all six settings and AssertSettings compares all six at once.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Guri_Cam.Tests
{
    public class ParameterFileTests
    {
        ParameterFile prm = new ParameterFile();

        public ParameterFileTests()
        {
            // パラメータファイルのまだ無い一時フォルダを使う（初回の保存と同じ）
            Data.ParameterFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Data.ParameterFilePath);
        }

        static void Set(int maxR, int stroke, int followerDIA, string camProfile, string chartDataPath, string guriFilePath)
        {
            Data.Cam_max_R = maxR;
            Data.Cam_stroke = stroke;
            Data.FollowerDIA = followerDIA;
            Data.CamProfile = camProfile;
            Data.ChartDataPath = chartDataPath;
            Data.GuriFilePath = guriFilePath;
        }

        static void AssertSettings(int maxR, int stroke, int followerDIA, string camProfile, string chartDataPath, string guriFilePath)
        {
            Assert.Equal(new object[] { maxR, stroke, followerDIA, camProfile, chartDataPath, guriFilePath },
                new object[] { Data.Cam_max_R, Data.Cam_stroke, Data.FollowerDIA, Data.CamProfile, Data.ChartDataPath, Data.GuriFilePath });
        }

        [Fact]
        public void Settings_saved_are_loaded_back()
        {
            Set(30, 12, 8, "profile.txt", "chart.csv", "cam.gri");
            prm.Write_Parametar();
            // Zeroing and blanking Data between the write and the read proves that the values come
            // from the file.
            Set(0, 0, 0, "", "", "");

            prm.Read_Parametar();

            AssertSettings(30, 12, 8, "profile.txt", "chart.csv", "cam.gri");
        }

        [Fact]
        public void Read_keeps_empty_values_ignores_unknown_keys_takes_the_last_repeat_and_stops_at_a_bad_number()
        {
            File.WriteAllLines(Data.ParameterFilePath + Data.ParameterFileName, new[] {
                "MAXR=5", "STRK=", "PARM=9", "SAVP=x", "CPFF=a.txt", "CPFF=b.txt", "MAXR=x", "GRFP=g.gri" });
            // Traced line by line: MAXR=5 sets 5; STRK= is empty and leaves stroke at 2; PARM=9
            // and SAVP=x change nothing; the second CPFF overrides the first; MAXR=x is not a
            // number and ends reading, so GRFP=g.gri is never applied.
            Set(1, 2, 3, "c", "d", "e");

            prm.Read_Parametar();

            AssertSettings(5, 2, 3, "b.txt", "d", "e");
        }

        [Fact]
        public void Write_blanks_the_file_and_reading_it_keeps_the_settings()
        {
            Set(30, 12, 8, "profile.txt", "chart.csv", "cam.gri");

            prm.Write();

            // Write lists these keys with empty values, and reading empty values leaves every Data
            // field as it was.
            Assert.Equal(new[] { "MAXR=", "STRK=", "FOWD=", "PARM=", "SAVP=" }, File.ReadAllLines(Data.ParameterFilePath + Data.ParameterFileName));
            prm.Read_Parametar();
            AssertSettings(30, 12, 8, "profile.txt", "chart.csv", "cam.gri");
        }

        [Fact]
        public void write_str_and_writeLine_str_append_in_Shift_JIS()
        {
            string fn = Data.ParameterFilePath + "text.txt";
            File.WriteAllText(fn, "A");

            prm.write_str(fn, "カム");
            prm.writeLine_str(fn, "終わり");

            // Both calls append after the existing "A" with no separator, and only writeLine_str
            // adds a newline.
            Assert.Equal("Aカム終わり" + Environment.NewLine, Encoding.GetEncoding("Shift-JIS").GetString(File.ReadAllBytes(fn)));
        }
    }
}
