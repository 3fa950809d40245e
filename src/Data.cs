/*
 * Holds the settings as static fields that Form1, Program and the tests all share. ParameterFile
 * reads and writes them, and the form shows and edits them.
 */
using System;
using System.Collections;

namespace Guri_Cam
{
    class Data
    {
        //パラメータファイル（プログラムと同じフォルダ）
        public static string ParameterFilePath = AppDomain.CurrentDomain.BaseDirectory;
        public static string ParameterFileName = "Guri_Cam.prm";

        public static int Cam_max_R = 0;
        public static int Cam_stroke = 0;
        public static int FollowerDIA = 0;

        public static string CamProfile = "";
        public static string ChartDataPath = "";
        public static string GuriFilePath = "";

        //カムプロファイルの点（一行一点）
        public static ArrayList Cam_Profile_data = new ArrayList();
    }
}
