/*
 * Saves and loads cam settings as KEY=value lines in a Shift-JIS text file at
 * Data.ParameterFilePath + Data.ParameterFileName. Write_Parametar writes six settings from Data,
 * and Read_Parametar reads the file back and assigns each non-empty value whose key it knows to
 * the matching Data member. Write lays down the same kind of file with empty values. These three
 * methods swallow every exception in empty catch blocks, so callers get no sign of failure.
 * write_str and writeLine_str append text to any given path and let errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;

namespace Guri_Cam
{
    class ParameterFile
    {
        /// <summary>
        /// Static, so every instance shares these values through the properties below; the file
        /// methods here take their path from Data instead.
        /// </summary>
        static string _filename;
        static string _data;

        public string filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

        public string data
        {
            get { return _data; }
            set { _data = value; }
        }


        public void Write()
        {
            try
            {
                string fn;
                fn = Data.ParameterFilePath + Data.ParameterFileName;

                // Writes the keys with empty values, which the reader treats as "keep the current
                // setting". Create makes the file if it is missing and empties it if not.
                FileStream fs = new FileStream(fn, FileMode.Create, FileAccess.Write);

                //テキストファイルに書き込む
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift-JIS");
                StreamWriter writer = new StreamWriter(fs, enc);

                // Read_Parametar acts on MAXR, STRK and FOWD; PARM and SAVP reach its default case
                // and are ignored.
                writer.WriteLine("MAXR=");
                writer.WriteLine("STRK=");
                writer.WriteLine("FOWD=");
                writer.WriteLine("PARM=");
                writer.WriteLine("SAVP=");
  
                // Closing the writer flushes its buffer and closes fs as well.
                writer.Close();

            }
            catch
            {
            }
        }


        //ファイルに文字列を書き込む //////////////////////////////////////////////
        public void write_str(string file_path, string w_str)
        {
            // Append creates the file if it is missing and adds text at its end; there is no catch
            // here, so IO errors reach the caller.
            FileStream fs = new FileStream(file_path, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("Shift-JIS"));
            sw.Write(w_str);
            sw.Close();
        }
        /// <summary>
        /// Same as write_str, but ends the text with a line terminator.
        /// </summary>
        public void writeLine_str(string file_path, string w_str)
        {
            FileStream fs = new FileStream(file_path, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("Shift-JIS"));
            sw.WriteLine(w_str);
            sw.Close();
        }


        public void Read_Parametar()
        {
            try
            {
                string fn;
                fn = Data.ParameterFilePath + Data.ParameterFileName;

                string st_1 = "";
                System.IO.StreamReader sr = new System.IO.StreamReader(fn, System.Text.Encoding.GetEncoding("Shift_JIS"));
                // All lines are collected first, so their count can size the two-column array
                // below.
                ArrayList arrayList = new ArrayList();

                while ((st_1 = sr.ReadLine()) != null)
                {
                    arrayList.Add(st_1);
                }
                sr.Close();

                char[] delimiter1 = { '=' };

                // One row per file line: column 0 holds the key, column 1 the text after the first
                // '=', a later '=' included.
                string[,] tmptextAry = new string[arrayList.Count, 2];

                for (int i = 0; i < arrayList.Count; i++)
                {
                    // A line without '=' yields one element, so tmptext[1] throws and the catch
                    // ends the whole read before any key is applied.
                    string[] tmptext = arrayList[i].ToString().Split(delimiter1, 2);

                    tmptextAry[i, 0] = tmptext[0];
                    tmptextAry[i, 1] = tmptext[1];
                }


                for (int i = 0; i < tmptextAry.GetLength(0); i++)
                {
                    // Keys must match exactly, with no trimming or case folding, so " MAXR" or
                    // "maxr" falls to default; a key repeated later in the file overwrites the
                    // earlier value.
                    switch (tmptextAry[i, 0])
                    {
                        case "MAXR":
                            if (tmptextAry[i, 1] != "")
                                Data.Cam_max_R = System.Convert.ToInt32(tmptextAry[i, 1]);
                            break;

                        case "STRK":
                            if (tmptextAry[i, 1] != "")
                                Data.Cam_stroke = System.Convert.ToInt32(tmptextAry[i, 1]);
                            break;

                        case "FOWD":
                            if (tmptextAry[i, 1] != "")
                                Data.FollowerDIA = System.Convert.ToInt32(tmptextAry[i, 1]);
                            break;

                        // The three path and profile values are taken as raw text, including any
                        // spaces after the '='.
                        case "CPFF":
                            if (tmptextAry[i, 1] != "")
                                Data.CamProfile = tmptextAry[i, 1];
                            break;

                        case "CHRP":
                            if (tmptextAry[i, 1] != "")
                                Data.ChartDataPath = tmptextAry[i, 1];
                            break;

                        case "GRFP":
                            if (tmptextAry[i, 1] != "")
                                Data.GuriFilePath = tmptextAry[i, 1];
                            break;

                        // Unknown keys are skipped without error.
                        default:
                            break;
                    }
                }

            }

            catch
            {
            }
        }

        /// <summary>
        /// Writes the six keys that Read_Parametar recognises, so a saved file can be read back
        /// into the same Data members.
        /// </summary>
        public void Write_Parametar()
        {
            try
            {
                string fn;
                
                fn = Data.ParameterFilePath + Data.ParameterFileName;

                // Create makes the file on the first save and empties it on later ones.
                FileStream fs = new FileStream(fn, FileMode.Create, FileAccess.Write);

                //テキストファイルに書き込む
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift-JIS");
                StreamWriter writer = new StreamWriter(fs, enc);

            
                // The integers are written in decimal form, which Convert.ToInt32 parses back when
                // the file is read.
                writer.WriteLine("MAXR=" + Data.Cam_max_R.ToString());
                writer.WriteLine("STRK=" + Data.Cam_stroke.ToString());
                writer.WriteLine("FOWD=" + Data.FollowerDIA.ToString());
                writer.WriteLine("CPFF=" + Data.CamProfile.ToString());
                writer.WriteLine("CHRP=" + Data.ChartDataPath.ToString());
                writer.WriteLine("GRFP=" + Data.GuriFilePath.ToString());

                writer.Close();

            }
            catch
            {
            }
        }

    }
}
