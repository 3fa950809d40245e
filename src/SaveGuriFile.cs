/*
 * Builds a text file in steps: start creates or truncates it with a one-line header, write_str and
 * writeLine_str append text, and End appends a trailer with the current time. Each call opens,
 * writes and closes the file, so calls must come in that order.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Guri_Cam
{
	class SaveGuriFile
	{
        /// <summary>
        /// Static, so every instance's filename and data properties share these two values; no
        /// method here reads them.
        /// </summary>
        private static String gs_filename;
        private static String gs_data;

        public string filename
        {
            get
            {
                return gs_filename;	
            }

            set
            {
                gs_filename = value;	
            }
        }

        public string data
        {
            get
            {
                return gs_data;	
            }

            set
            {
                gs_data = value;	
            }
        }

        public void start(string ls_filename)  //グリファイルを書いていく起点
        {
            FileStream fs = new FileStream(ls_filename, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            // The header's last number is the profile entry count plus 8, e.g. 100 entries give
            // "108".
            sw.WriteLine("70   80  0    " + (Data.Cam_Profile_data.Count+8).ToString());
            sw.Close();

        }
       

        public void write_str(string ls_filename, string ls_str)
        {
            FileStream fs = new FileStream(ls_filename, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(ls_str);
            sw.Close();
            
        }

        public void writeLine_str(string ls_filename, string ls_str)
        {
            FileStream fs = new FileStream(ls_filename, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(ls_str);
            sw.Close();
        }

        public void End(string ls_filename)
        {
            FileStream fs = new FileStream(ls_filename, FileMode.Append, FileAccess.Write);
            // Unlike the other writers, this one encodes in Shift-JIS for the Japanese trailer
            // text.
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift-JIS"));
            System.DateTime time = System.DateTime.Now;
            // The trailer ends with '#' and the local time in current-culture format.
            String ls_str = ("超簡易3D editor 立体グリグリ Version 3.4 (C)Copyright 2010 by J.Zenvalio A.Valvivio" + "\r\n" + "グリロボ用カム生成プログラム Version 1.0  (C)Copyright 2011 by BELNOVAN" + "#" + time.ToString());
            sw.WriteLine(ls_str);
            sw.Close();
        }
	}
}
