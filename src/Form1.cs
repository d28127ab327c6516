/*
 * Keeps two samples, X and Y, with one value per grid row. It moves them between the grids,
 * Shift-JIS text files, the printer and a two-sample t computation. Load and Save share one file
 * layout: a label line, a count line, then that many value lines, first for X and then for Y. The
 * print button fills textBoxLst with a listing and calls Print repeatedly, while
 * printDocument1_PrintPage draws from that buffer and advances ppos. Form1_Load creates
 * textBoxLst, so it must run before printing. The calculation parses every cell and writes a
 * report with the means, the variances and the pooled-variance t statistic to a file the user
 * picks.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;

namespace ttest_ind
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Never added to Controls; it only serves as a text buffer, and the print handler pages
        /// through its Lines.
        /// </summary>
        TextBox textBoxLst;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each grid starts with one row. Row headers read "N 番目" with N counted from 1, and the
        /// load, add and delete handlers keep that numbering in step with the rows.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            dataGridViewX.RowCount = 1;
            dataGridViewX.ColumnCount = 1;
            // The row header and the single value column each take about half of the grid's width.
            dataGridViewX.RowHeadersWidth = dataGridViewX.Width / 2 - 20;
            dataGridViewX.Columns[0].Width = dataGridViewX.Width / 2 - 3;
            dataGridViewX.Rows[0].HeaderCell.Value = "1 番目";
            dataGridViewX.Columns[0].HeaderText = "X =";

            dataGridViewY.RowCount = 1;
            dataGridViewY.ColumnCount = 1;
            dataGridViewY.RowHeadersWidth = dataGridViewY.Width / 2 - 20;
            dataGridViewY.Columns[0].Width = dataGridViewY.Width / 2 - 3;
            dataGridViewY.Rows[0].HeaderCell.Value = "1 番目";
            dataGridViewY.Columns[0].HeaderText = "Y =";

            labelMsg.Text = "";

            textBoxLst = new TextBox();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            string s;

            openFileDialog1.Title = "入力データファイル名 ?";
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            // Shift-JIS is used here and in both writers, so files round-trip only in that
            // encoding.
            StreamReader sr = new StreamReader(
                openFileDialog1.FileName, Encoding.GetEncoding("shift-jis"));
            int nx, ny;

            try
            {
                s = sr.ReadLine();
                textBoxXLabel.Text = s;

                // A line that is not an integer throws here; the finally below still closes the reader.
                nx = int.Parse(sr.ReadLine());
                // The cells keep the text exactly as read; turning it into numbers waits until
                // buttonCalc_Click. If anything later in the try throws, the X grid has already
                // been replaced.
                dataGridViewX.RowCount = nx;
                for (int i = 0; i < nx; i++)
                {
                    dataGridViewX.Rows[i].HeaderCell.Value = (i + 1).ToString() + " 番目";
                    s = sr.ReadLine();
                    dataGridViewX.Rows[i].Cells[0].Value = s;
                }

                // The Y label is read from the line right after the last X value, so the count
                // line must match the number of value lines that follow it.
                s = sr.ReadLine();
                textBoxYLabel.Text = s;

                ny = int.Parse(sr.ReadLine());
                dataGridViewY.RowCount = ny;
                for (int i = 0; i < ny; i++)
                {
                    dataGridViewY.Rows[i].HeaderCell.Value = (i + 1).ToString() + " 番目";
                    s = sr.ReadLine();
                    dataGridViewY.Rows[i].Cells[0].Value = s;
                }
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Writes the same layout that buttonLoad_Click reads back: label, count, values, first for
        /// X and then for Y.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Title = "出力データファイル名 ?";
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false,
                Encoding.GetEncoding("shift-jis"));
            int nx, ny;

            sw.WriteLine(textBoxXLabel.Text);

            nx = dataGridViewX.RowCount;
            sw.WriteLine(nx.ToString());
            for (int i = 0; i < dataGridViewX.RowCount; i++)
            {
                // A null cell is written as an empty line. Loading reads it back as an empty
                // string, which buttonCalc_Click then reports as a value error.
                sw.WriteLine(dataGridViewX.Rows[i].Cells[0].Value);
            }

            sw.WriteLine(textBoxYLabel.Text);

            ny = dataGridViewY.RowCount;
            sw.WriteLine(ny.ToString());
            for (int i = 0; i < dataGridViewY.RowCount; i++)
            {
                sw.WriteLine(dataGridViewY.Rows[i].Cells[0].Value);
            }
            sw.Close();
        }

        /// <summary>
        /// Builds the listing that gets printed: label, count and "x[k] = value" lines, then the
        /// same for Y.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            int nx, ny;
            textBoxLst.Clear();
            textBoxLst.Text = textBoxXLabel.Text;
            nx = dataGridViewX.RowCount;
            // Lines are separated by "\r\n". The print routine reads them back through
            // textBoxLst.Lines.
            textBoxLst.Text += "\r\n" + nx.ToString();
            for (int i = 0; i < dataGridViewX.RowCount; i++)
            {
                textBoxLst.Text += "\r\n" + "x[" + (i + 1).ToString() + "] = " + dataGridViewX.Rows[i].Cells[0].Value;
            }

            // The double line break leaves one blank line between the X block and the Y block.
            textBoxLst.Text += "\r\n\r\n" + textBoxYLabel.Text;
            ny = dataGridViewY.RowCount;
            textBoxLst.Text += "\r\n" + ny.ToString();
            for (int i = 0; i < dataGridViewY.RowCount; i++)
            {
                textBoxLst.Text += "\r\n" + "y[" + (i + 1).ToString() + "] = " + dataGridViewY.Rows[i].Cells[0].Value;
            }

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.PrinterSettings.PrinterName = printDialog1.PrinterSettings.PrinterName;
                // HasMorePages is never set, so each Print call raises PrintPage once and produces
                // a one-page job. The loop keeps printing until the handler has moved ppos past
                // the last line.
                ppos = 0;
                while (ppos < textBoxLst.Lines.Length)
                    printDocument1.Print();
            }
        }

        /// <summary>
        /// Index of the next line of textBoxLst to print. buttonPrint_Click resets it, and each
        /// page moves it forward.
        /// </summary>
        int ppos;

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int i, y;
            Font printFont;

            printFont = new Font("ＭＳ ゴシック", 10);
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            int bottom = e.MarginBounds.Bottom;
            i = 0;
            // A page draws nothing, and ppos stays where it is, unless the margin area is more
            // than 40 units tall.
            if (top + 40 < bottom)
            {
                y = top;
                while (ppos + i < textBoxLst.Lines.Length)
                {
                    e.Graphics.DrawString(
                        textBoxLst.Lines[ppos + i],
                        printFont,
                        Brushes.Black,
                        left, y);
                    i++;
                    // 1 行で縦 20 の大きさ
                    y += 20;
                    // Lines sit 20 units apart and drawing stops once fewer than 40 units remain.
                    // With top 100 and bottom 1000, lines go at y = 100 to 940, so 43 lines fit on
                    // the page.
                    if (y + 40 >= bottom)
                        break;
                }
            }
            printFont.Dispose();
            // Moves the shared cursor forward by the number of lines drawn on this page.
            ppos += i;
        }

        /// <summary>
        /// Inserts an empty row at the current row by shifting values down one place. For [a,b,c]
        /// with the current row 1, the grid becomes [a,"",b,c]. Headers are renumbered from that
        /// row onward.
        /// </summary>
        private void buttonAddX_Click(object sender, EventArgs e)
        {
            int i;
            int r = dataGridViewX.CurrentCell.RowIndex;
            dataGridViewX.RowCount += 1;
            for (i = dataGridViewX.RowCount - 1; i > r; i--)
                dataGridViewX.Rows[i].Cells[0].Value = dataGridViewX.Rows[i - 1].Cells[0].Value;
            dataGridViewX.Rows[r].Cells[0].Value = "";
            for (i = r; i < dataGridViewX.RowCount; i++)
            {
                dataGridViewX.Rows[i].HeaderCell.Value = (i + 1).ToString() + " 番目";
            }
        }

        /// <summary>
        /// Same insertion as buttonAddX_Click, applied to the Y grid.
        /// </summary>
        private void buttonAddY_Click(object sender, EventArgs e)
        {
            int i;
            int r = dataGridViewY.CurrentCell.RowIndex;
            dataGridViewY.RowCount += 1;
            for (i = dataGridViewY.RowCount - 1; i > r; i--)
                dataGridViewY.Rows[i].Cells[0].Value = dataGridViewY.Rows[i - 1].Cells[0].Value;
            dataGridViewY.Rows[r].Cells[0].Value = "";
            for (i = r; i < dataGridViewY.RowCount; i++)
            {
                dataGridViewY.Rows[i].HeaderCell.Value = (i + 1).ToString() + " 番目";
            }
        }

        private void buttonDelX_Click(object sender, EventArgs e)
        {
            // Keeps at least one row in the grid.
            if (dataGridViewX.RowCount <= 1)
                return;
            int r = dataGridViewX.CurrentCell.RowIndex, i;

            // Values below the current row shift up one place. For [a,b,c] with the current row 1,
            // the grid becomes [a,c] once the last row is dropped.
            if (r < dataGridViewX.RowCount - 1)
            {
                for (i = r; i < dataGridViewX.RowCount - 1; i++)
                {
                    dataGridViewX.Rows[i].Cells[0].Value = dataGridViewX.Rows[i + 1].Cells[0].Value;
                }
            }
            dataGridViewX.RowCount -= 1;
            for (i = r; i < dataGridViewX.RowCount; i++)
            {
                dataGridViewX.Rows[i].HeaderCell.Value = (i + 1).ToString() + " 番目";
            }
        }

        /// <summary>
        /// Same deletion as buttonDelX_Click, applied to the Y grid.
        /// </summary>
        private void buttonDelY_Click(object sender, EventArgs e)
        {
            if (dataGridViewY.RowCount <= 1)
                return;
            int r = dataGridViewY.CurrentCell.RowIndex, i;

            if (r < dataGridViewY.RowCount - 1)
            {
                for (i = r; i < dataGridViewY.RowCount - 1; i++)
                {
                    dataGridViewY.Rows[i].Cells[0].Value = dataGridViewY.Rows[i + 1].Cells[0].Value;
                }
            }
            dataGridViewY.RowCount -= 1;
            for (i = r; i < dataGridViewY.RowCount; i++)
            {
                dataGridViewY.Rows[i].HeaderCell.Value = (i + 1).ToString() + " 番目";
            }
        }

        double sqr(double x)
        {
            return x * x;
        }

        private void buttonCalc_Click(object sender, EventArgs e)
        {
            labelMsg.Text = "計算を始めます。";
            // Update and DoEvents let the message paint before parsing and the file dialog begin.
            this.Update();

            Application.DoEvents();

            int n, m, i = 0;

            StreamWriter sw;
            n = dataGridViewX.RowCount;
            double[] x = new double[n];
            try
            {
                // double.Parse uses the current culture. An empty cell throws a format error and a
                // null cell throws on ToString; both end in the catch, with i still pointing at
                // the failing row.
                for (i = 0; i < n; i++)
                    x[i] = double.Parse(dataGridViewX.Rows[i].Cells[0].Value.ToString());
            }
            catch (Exception ev)
            {
                // i still holds the index that failed.
                MessageBox.Show("Value error...x[" + (i + 1).ToString() + "] --> " + ev.ToString());
                return;
            }
            m = dataGridViewY.RowCount;
            double[] y = new double[m];
            try
            {
                for (i = 0; i < m; i++)
                    y[i] = double.Parse(dataGridViewY.Rows[i].Cells[0].Value.ToString());
            }
            catch (Exception ev)
            {
                MessageBox.Show("Value error...y[" + (i + 1).ToString() + "] --> " + ev.ToString());
                return;
            }
            saveFileDialog1.Title = "出力用ファイル名 ?";
            // The filter stays set on the shared dialog, so buttonSave_Click shows the .txt filter
            // after any calculation.
            saveFileDialog1.Filter = "Text file (*.txt)|*.txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            sw = new StreamWriter(saveFileDialog1.FileName, false,
                Encoding.GetEncoding("shift-jis"));
            labelMsg.Text = "計算を始めます。";
            this.Update();

            // 入力ファイル内容表示
            sw.WriteLine();
            sw.WriteLine("第１変数 ==> " + textBoxXLabel.Text);
            sw.WriteLine();
            sw.WriteLine("データ =");
            for (i = 0; i < n; i++)
            {
                sw.WriteLine("        x[" + (i + 1).ToString() + "] = " + x[i].ToString());
            }
            sw.WriteLine();
            sw.WriteLine("第２変数 ==> " + textBoxYLabel.Text);
            sw.WriteLine();
            sw.WriteLine("データ =");
            for (i = 0; i < m; i++)
            {
                sw.WriteLine("        y[" + (i + 1).ToString() + "] = " + y[i].ToString());
            }
            // 平均値を求める。
            double sumx = 0;
            for (i = 0; i < n; i++)
                sumx += x[i];
            // The variance below divides by n, not n - 1; the unbiased forms are printed
            // separately.
            double avx = sumx / n;
            double sumy = 0;
            for (i = 0; i < m; i++)
                sumy += y[i];
            double avy = sumy / m;
            // Xの分散を求める。
            double suxx = 0;
            for (i = 0; i < n; i++)
                suxx += sqr(x[i] - avx);
            double varx = suxx / n;
            double srvarx = Math.Sqrt(varx);
            // Yの分散を求める。
            double suyy = 0;
            for (i = 0; i < m; i++)
                suyy += sqr(y[i] - avy);
            double vary = suyy / m;
            double srvary = Math.Sqrt(vary);
            //	t検定
            sw.WriteLine();
            sw.WriteLine("Xの平均     = " + avx.ToString("F3"));
            sw.WriteLine("Xの分散     = " + varx.ToString("F3"));
            sw.WriteLine("Xの標準偏差 = " + srvarx.ToString("F3"));
            {
                // With n = 1 this is 0/0, which for doubles gives NaN. It is written as text and
                // no exception is thrown.
                double x2 = suxx / (n - 1);
                sw.WriteLine("Xの不偏分散 = " + x2.ToString("F3"));
                sw.WriteLine("Xの不偏分散の平方根 = " + Math.Sqrt(x2).ToString("F3"));
            }
            sw.WriteLine();
            sw.WriteLine("Yの平均     = " + avy.ToString("F3"));
            sw.WriteLine("Yの分散     = " + vary.ToString("F3"));
            sw.WriteLine("Yの標準偏差 = " + srvary.ToString("F3"));
            {
                double y2 = suyy / (m - 1);
                sw.WriteLine("Yの不偏分散 = " + y2.ToString("F3"));
                sw.WriteLine("Yの不偏分散の平方根 = " + Math.Sqrt(y2).ToString("F3"));
            }
            // sqr(Math.Sqrt(varx)) * n gives back suxx, and t2 likewise gives back suyy. The
            // denominator is sqrt((suxx+suyy)/(n+m-2) · (1/n+1/m)). For x = {1,2,3} and y =
            // {4,5,6}: the pooled variance is 4/4 = 1, the root is sqrt(2/3) = 0.8165, and t =
            // -3/0.8165 = -3.67423 with 4 degrees of freedom.
            double t1 = sqr(srvarx) * n, t2 = sqr(srvary) * m;
            double t = (avx - avy) / Math.Sqrt((t1 + t2) * (1.0 / m + 1.0 / n) / (n + m - 2.0));
            sw.WriteLine();
            sw.WriteLine("t = " + t.ToString("F5") + "   自由度 = " + (n + m - 2).ToString());
            sw.Close();
            labelMsg.Text = "計算を終了しました。";
            MessageBox.Show(saveFileDialog1.FileName + " was saved.");
            // Moves focus to the close button once the report file has been written.
            buttonClose.Focus();
        }
    }
}
