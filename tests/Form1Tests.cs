/*
 * Drives Form1 through its controls, with a fresh shown form and a random folder for each test.
 * Tests fill the two grids and press buttons through Press, whose timer answers each modal window
 * in the order it opens: file dialogs through FileName and message boxes through Ok. Saved data
 * and reports are read back in Shift-JIS. Printing is checked by waiting for PDF jobs in the
 * user's PDF folder and turning them into text with pdftotext. Dispose removes the form and the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ttest_ind;
using Xunit;

// One class: Mono's Windows Forms is not for forms on parallel threads.
public class Form1Tests : IDisposable
{
    /// <summary>
    /// Files that the form writes are decoded with this encoding, so that their Japanese text
    /// compares equal to the expected strings.
    /// </summary>
    static readonly Encoding ShiftJis = Encoding.GetEncoding("shift-jis");
    readonly Form1 form = new Form1();
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own subfolder, which
    /// Dispose deletes.
    /// </summary>
    readonly string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetRandomFileName());

    /// <summary>
    /// Runs once, before the first test instance is built.
    /// </summary>
    static Form1Tests()
    {
        // Mono's file dialogs reopen the folder that they last showed, kept in this file. One that
        // is gone, or that holds FIFOs (as /tmp does while dotnet runs), stalls them, so the tests
        // begin without it.
        string config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config");
        if (File.Exists(config))
            File.Delete(config);
    }

    public Form1Tests()
    {
        Directory.CreateDirectory(dir);
        // PerformClick raises Click only on a button that can be selected, which needs the form to
        // be visible.
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        // Recursive, so files written by the test go too.
        Directory.Delete(dir, true);
    }

    T Find<T>(string name) where T : Control
    {
        // Searches only the form's direct controls by Name; an unknown name gives null.
        return (T)form.Controls[name];
    }

    DataGridView Grid(string side)
    {
        return Find<DataGridView>("dataGridView" + side);
    }

    static string[] Values(DataGridView grid)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
    }

    static string[] Headers(DataGridView grid)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.HeaderCell.Value).ToArray();
    }

    void Fill(string side, params string[] values)
    {
        var grid = Grid(side);
        // Sets the grid to exactly this many rows first, so rows left from an earlier fill are
        // dropped.
        grid.RowCount = values.Length;
        for (int i = 0; i < values.Length; i++)
            grid.Rows[i].Cells[0].Value = values[i];
    }

    /// <summary>
    /// Presses a button of the form. A timer ticks inside the ShowDialog loops that it opens and
    /// answers each new modal window in turn; one with no answer left is closed, so no test hangs.
    /// Returns the windows that were opened.
    /// </summary>
    List<Form> Press(string button, params Action<Form>[] answers)
    {
        var seen = new List<Form>();
        // A Forms timer ticks on the UI thread's message loop, which keeps running inside
        // ShowDialog, so it can act while PerformClick is still blocked.
        using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                // Takes the first visible window other than the main form that has not been
                // handled yet.
                var next = Application.OpenForms.Cast<Form>()
                    .FirstOrDefault(f => f != form && f.Visible && !seen.Contains(f));
                if (next == null)
                    return;
                seen.Add(next);
                // The k-th window gets answers[k-1]; with (FileName(path), Ok), the file dialog
                // gets the path, the message box gets OK, and any third window is closed.
                if (seen.Count <= answers.Length)
                    answers[seen.Count - 1](next);
                else
                    next.Close();
            };
            timer.Start();
            Find<Button>(button).PerformClick();
        }
        return seen;
    }

    static void Ok(Form dialog)
    {
        ((Button)dialog.AcceptButton).PerformClick();
    }

    static Action<Form> FileName(string path)
    {
        return dialog =>
        {
            // The only editable drop-down combo box in the file dialog is treated as the file name
            // entry.
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Ok(dialog);
        };
    }

    static string MessageText(Form box)
    {
        // Reads the message box's non-public field by reflection; if that field does not exist,
        // the call throws.
        return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
    }

    [Fact]
    public void StartShowsOneNumberedRowInEachGrid()
    {
        foreach (var side in new[] { "X", "Y" })
        {
            var grid = Grid(side);
            Assert.Equal(new[] { "1 番目" }, Headers(grid));
            Assert.Equal(side + " =", grid.Columns[0].HeaderText);
        }
        Assert.Equal("", Find<Label>("labelMsg").Text);
    }

    [Fact]
    public void CloseButtonClosesTheWindow()
    {
        Press("buttonClose");
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void InsertAndDeleteMoveValuesAndRenumber()
    {
        foreach (var side in new[] { "X", "Y" })
        {
            var grid = Grid(side);
            Fill(side, "a", "b");
            // Insert adds a blank row above the current row: a, b with row 2 current becomes a,
            // "", b.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Press("buttonAdd" + side);
            Assert.Equal(new[] { "a", "", "b" }, Values(grid));
            Assert.Equal(new[] { "1 番目", "2 番目", "3 番目" }, Headers(grid));

            grid.CurrentCell = grid.Rows[0].Cells[0];
            Press("buttonDel" + side);
            Assert.Equal(new[] { "", "b" }, Values(grid));
            Assert.Equal(new[] { "1 番目", "2 番目" }, Headers(grid));

            grid.CurrentCell = grid.Rows[1].Cells[0];
            // Deleting down to nothing still leaves one empty row.
            Press("buttonDel" + side);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Press("buttonDel" + side);
            Assert.Equal(new[] { "" }, Values(grid));
        }
    }

    [Fact]
    public void SaveWritesTheLayoutThatLoadReadsBack()
    {
        string path = Path.Combine(dir, "data.txt");
        Find<TextBox>("textBoxXLabel").Text = "身長";
        Find<TextBox>("textBoxYLabel").Text = "体重";
        Fill("X", "1.5", "2");
        Fill("Y", "3");
        Assert.Single(Press("buttonSave", FileName(path)));
        // Layout: X label, X count, X values, then the same for Y.
        Assert.Equal(new[] { "身長", "2", "1.5", "2", "体重", "1", "3" }, File.ReadAllLines(path, ShiftJis));

        // Different labels and row counts make Load overwrite both labels and resize both grids.
        Find<TextBox>("textBoxXLabel").Text = "";
        Find<TextBox>("textBoxYLabel").Text = "";
        Fill("X", "9");
        Fill("Y", "8", "7");
        Assert.Single(Press("buttonLoad", FileName(path)));
        Assert.Equal("身長", Find<TextBox>("textBoxXLabel").Text);
        Assert.Equal("体重", Find<TextBox>("textBoxYLabel").Text);
        Assert.Equal(new[] { "1.5", "2" }, Values(Grid("X")));
        Assert.Equal(new[] { "1 番目", "2 番目" }, Headers(Grid("X")));
        Assert.Equal(new[] { "3" }, Values(Grid("Y")));
    }

    [Fact]
    public void CalcWritesTheReportWithT()
    {
        string path = Path.Combine(dir, "report.txt");
        Fill("X", "1", "3");
        Fill("Y", "2", "4");
        // First the report file dialog, then the finishing message box.
        Assert.Equal(2, Press("buttonCalc", FileName(path), Ok).Count);
        // Means 2 and 3, each sample variance 2, pooled variance 2, standard error
        // sqrt(2·(1/2+1/2)) ≈ 1.41421, so t = −1/1.41421 ≈ −0.70711 and degrees of freedom = 2+2−2
        // = 2.
        Assert.Contains("t = -0.70711   自由度 = 2", File.ReadAllLines(path, ShiftJis));
        Assert.Equal("計算を終了しました。", Find<Label>("labelMsg").Text);
    }

    [Fact]
    public void CalcStopsAtAValueThatIsNotANumber()
    {
        foreach (var side in new[] { "x", "y" })
        {
            // The first round puts "abc" in x[2], the second in y[2]; the message names the side
            // in lower case with a 1-based index.
            Fill("X", "1", side == "x" ? "abc" : "2");
            Fill("Y", "1", side == "y" ? "abc" : "2");
            var windows = Press("buttonCalc", Ok);
            // Only the message box opens: no report file is chosen, so none is written.
            Assert.StartsWith("Value error..." + side + "[2] --> ", MessageText(Assert.Single(windows)));
        }
    }

    static readonly string PdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

    /// <summary>Presses 印刷, answers OK and returns the text of each printed job, in order.</summary>
    List<string[]> Print(int jobs)
    {
        Directory.CreateDirectory(PdfDir);
        // Clearing first means the count below sees only the jobs from this press.
        foreach (var old in Directory.GetFiles(PdfDir))
            File.Delete(old);
        Assert.Single(Press("buttonPrint", Ok));
        // Polls every 200 ms until at least the expected number of PDFs exist and lpstat -o prints
        // nothing, failing after 60 s.
        for (int waited = 0; Directory.GetFiles(PdfDir, "*.pdf").Length < jobs || Run("lpstat", "-o") != ""; waited += 200)
        {
            Assert.True(waited < 60000, "the print jobs did not reach " + PdfDir);
            Thread.Sleep(200);
        }
        var files = Directory.GetFiles(PdfDir, "*.pdf")
            .OrderBy(f => int.Parse(f.Substring(f.LastIndexOf("job_") + 4).Split('.')[0]));
        // "-" sends the text to standard output; each line is trimmed so the layout's padding does
        // not affect comparisons.
        return files.Select(f => Run("pdftotext", "-layout \"" + f + "\" -").Split('\n').Select(l => l.Trim()).ToArray()).ToList();
    }

    static string Run(string program, string args)
    {
        var info = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
        using (var p = Process.Start(info))
        {
            // Reading all output before WaitForExit keeps a full pipe from blocking the child
            // while the test waits on it.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void PrintListsTheDataLineByLine()
    {
        Fill("X", "1", "3");
        Fill("Y", "2");
        var lines = Assert.Single(Print(1));
        foreach (var line in new[] { "X 変数", "2", "x[1] = 1", "x[2] = 3", "Y 変数", "1", "y[1] = 2" })
            Assert.Contains(line, lines);
    }

    [Fact]
    public void PrintContinuesALongListingInTheNextJob()
    {
        Fill("X", Enumerable.Range(1, 60).Select(i => i.ToString()).ToArray());
        var jobs = Print(2);
        Assert.Equal(2, jobs.Count);
        Assert.Equal("X 変数", jobs[0].First(l => l != ""));
        // With 60 X values, the first job ends after x[45], and the second continues the X listing
        // and then the Y listing.
        Assert.Equal("x[46] = 46", jobs[1].First(l => l != ""));
        Assert.Contains("y[1] =", jobs[1]);
    }
}
