/*
 * Checks Form1's startup layout, docking, size persistence and logout, priming the shared
 * Settings.Default before each form is built; bounds are compared against the primary screen's
 * working area.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Awesomium.Windows.Forms;
using MovingPanel;
using MovingPanel.Properties;
using Xunit;

public class Form1Tests
{
    /// <summary>
    /// Primes the shared settings so the form built next reads this size and side.
    /// </summary>
    private static Form1 Start(int width, int height, bool leftSide)
    {
        Settings.Default.width = width;
        Settings.Default.height = height;
        Settings.Default.LeftSide = leftSide;
        return new Form1();
    }

    [Fact]
    public void FirstStartOpensOnTheLeftAtTheDefaultSize()
    {
        Rectangle area = Screen.PrimaryScreen.WorkingArea;
        using (Form1 form = Start(0, 0, true))
        {
            WebControl browser = (WebControl)form.Controls[0];
            Assert.Equal(new Rectangle(area.Left, area.Top, 300, area.Height), form.Bounds);
            // The expected browser bounds leave 2 pixels on each side of the 300-pixel form: 300 -
            // 4 = 296 wide, starting at x = 2.
            Assert.Equal(new Rectangle(2, 0, 296, area.Height), browser.Bounds);
            Assert.EndsWith("WinPanel/index.html", browser.Source.AbsoluteUri);
            Assert.Equal(new Size(300, area.Height), new Size(Settings.Default.width, Settings.Default.height));
        }
    }

    [Fact]
    public void ResizeIsStoredAndUsedAtTheNextStart()
    {
        using (Form1 form = Start(250, 500, true))
        {
            form.Size = new Size(400, 600);
        }
        // Built without Start, so the settings left by the first form, not freshly written ones,
        // decide its size.
        using (Form1 form = new Form1())
        {
            Assert.Equal(new Size(400, 600), form.Size);
        }
    }

    [Fact]
    public void RightSideDocksOnTheRightEdge()
    {
        Rectangle area = Screen.PrimaryScreen.WorkingArea;
        using (Form1 form = Start(250, 500, false))
        {
            form.Show();
            Assert.Equal(new Rectangle(area.Right - 250, area.Top, 250, 500), form.Bounds);
        }
    }

    [Fact]
    public void LogoutRunsThePagesLogout()
    {
        // Captures console output, where WebControl.ExecuteJavascript writes the script it is
        // given.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        using (Form1 form = Start(250, 500, true))
        {
            form.Logout();
        }
        Assert.Contains("window.logout();", output.ToString());
    }
}
