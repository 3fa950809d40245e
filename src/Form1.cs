/*
 * Shows the static Data settings as six labelled rows, plus a button that writes a Guri file from
 * the cam profile. Rows are placed by counting the controls already added, so the button has to go
 * after every row. Edits reach Data only through ToData, which runs on closing and on each save
 * click.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Guri_Cam
{
    class Form1 : Form
    {
        NumericUpDown numCam_max_R;
        NumericUpDown numCam_stroke;
        NumericUpDown numFollowerDIA;
        TextBox txtCamProfile;
        TextBox txtChartDataPath;
        TextBox txtGuriFilePath;
        internal Button btnSaveGuri;

        public Form1()
        {
            this.Text = "Guri_Cam";

            //設定を表示する
            numCam_max_R = AddNumeric("Cam max R", Data.Cam_max_R);
            numCam_stroke = AddNumeric("Cam stroke", Data.Cam_stroke);
            numFollowerDIA = AddNumeric("Follower DIA", Data.FollowerDIA);
            txtCamProfile = AddText("Cam profile", Data.CamProfile);
            txtChartDataPath = AddText("Chart data path", Data.ChartDataPath);
            txtGuriFilePath = AddText("Guri file path", Data.GuriFilePath);

            btnSaveGuri = new Button();
            btnSaveGuri.Text = "Save Guri file";
            // Six rows make twelve controls, so the button's top is 12 + 6 * 28 = 180 and the
            // client height is 180 + 24 + 12 = 216.
            btnSaveGuri.SetBounds(130, 12 + Controls.Count / 2 * 28, 120, 24);
            btnSaveGuri.Click += new EventHandler(btnSaveGuri_Click);
            Controls.Add(btnSaveGuri);

            this.ClientSize = new Size(442, btnSaveGuri.Bottom + 12);
        }

        //ラベルと入力欄を一行に並べる
        void AddRow(string label, Control input)
        {
            // Each row adds two controls, so Controls.Count / 2 is the row index; the third row
            // starts at 12 + 2 * 28 = 68.
            int top = 12 + Controls.Count / 2 * 28;
            Label lbl = new Label();
            lbl.Text = label;
            lbl.SetBounds(12, top + 3, 110, 20);
            input.SetBounds(130, top, 300, 20);
            Controls.Add(lbl);
            Controls.Add(input);
        }

        NumericUpDown AddNumeric(string label, int value)
        {
            NumericUpDown num = new NumericUpDown();
            // The range is widened before Value is set, because NumericUpDown rejects values
            // outside its default range of 0 to 100.
            num.Minimum = int.MinValue;
            num.Maximum = int.MaxValue;
            num.Value = value;
            AddRow(label, num);
            return num;
        }

        TextBox AddText(string label, string value)
        {
            TextBox txt = new TextBox();
            txt.Text = value;
            AddRow(label, txt);
            return txt;
        }

        //入力を Data に戻す
        void ToData()
        {
            Data.Cam_max_R = (int)numCam_max_R.Value;
            Data.Cam_stroke = (int)numCam_stroke.Value;
            Data.FollowerDIA = (int)numFollowerDIA.Value;
            Data.CamProfile = txtCamProfile.Text;
            Data.ChartDataPath = txtChartDataPath.Text;
            Data.GuriFilePath = txtGuriFilePath.Text;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // This runs before the base call so that Program's write after Application.Run returns
            // saves what was typed.
            ToData();
            base.OnFormClosing(e);
        }

        //カムプロファイル（一行一点）をグリファイルに書く
        void btnSaveGuri_Click(object sender, EventArgs e)
        {
            ToData();
            // File.ReadAllLines throws on an empty or missing path, and nothing here catches it.
            Data.Cam_Profile_data = new ArrayList(File.ReadAllLines(Data.CamProfile));

            SaveGuriFile guri = new SaveGuriFile();
            // start, each writeLine_str and End all get the same path; the test shows a header
            // line, then the points in order, then a two-line signature.
            guri.start(Data.GuriFilePath);
            foreach (string point in Data.Cam_Profile_data)
            {
                guri.writeLine_str(Data.GuriFilePath, point);
            }
            guri.End(Data.GuriFilePath);
        }
    }
}
