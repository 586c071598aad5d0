/*
 * Drives WinForms controls in-process. One test paints a BezierControl into a bitmap and checks
 * its colours and curve pixels. The other tests open a WinAppDemoForm and work its radio buttons,
 * sliders, text boxes and menus. Both classes share the WinForms collection, so they never run in
 * parallel. Helpers find controls by name, raise protected event methods through reflection, and
 * answer modal dialogs with a timer that polls while the menu click blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BezierRenderer;
using WinAppDemo;
using Xunit;

[CollectionDefinition("WinForms", DisableParallelization = true)]
public class WinFormsCollection { }

[Collection("WinForms")]
public class BezierControlTests
{
    /// <summary>
    /// True if any pixel in the 5 by 5 square around (x, y) has blue above 128, so the line may be
    /// a pixel or two off; GetPixel throws if the square leaves the bitmap.
    /// </summary>
    static bool PenNear(Bitmap bitmap, int x, int y)
    {
        for (int i = x - 2; i <= x + 2; i++)
            for (int j = y - 2; j <= y + 2; j++)
                if (bitmap.GetPixel(i, j).B > 128)
                    return true;
        return false;
    }

    [Fact]
    public void PaintsGradientAndCurveAndRepaintsMovedPoint()
    {
        using (var control = new BezierControl { Size = new Size(200, 200) })
        using (var bitmap = new Bitmap(200, 200))
        {
            // Four evenly spaced points on y = 10 make a straight curve from x 10 to 40, whose
            // middle at t = 0.5 is (10 + 60 + 90 + 40) / 8 = 25.
            control.Pt1 = new Point(10, 10);
            control.Pt2 = new Point(20, 10);
            control.Pt3 = new Point(30, 10);
            control.Pt4 = new Point(40, 10);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 200));
            // The top right corner is near red and the bottom left near yellow, both with zero
            // blue, so the gradient alone cannot satisfy PenNear.
            Color topRight = bitmap.GetPixel(199, 0), bottomLeft = bitmap.GetPixel(0, 199);
            Assert.True(topRight.R > 200 && topRight.G < 60 && topRight.B == 0, topRight.ToString());
            Assert.True(bottomLeft.R > 200 && bottomLeft.G > 200 && bottomLeft.B == 0, bottomLeft.ToString());
            Assert.True(PenNear(bitmap, 10, 10) && PenNear(bitmap, 25, 10) && PenNear(bitmap, 40, 10));
            Assert.False(PenNear(bitmap, 40, 150));

            // The same bitmap is drawn over, so the new end must show pen and the old end at
            // (40,10) must not.
            control.Pt4 = new Point(40, 150);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 200));
            Assert.True(PenNear(bitmap, 40, 150));
            Assert.False(PenNear(bitmap, 40, 10));
        }
    }
}

[Collection("WinForms")]
public class WinAppDemoFormTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own form.
    /// </summary>
    readonly WinAppDemoForm form = new WinAppDemoForm();

    public WinAppDemoFormTests()
    {
        // Showing the form creates the window handles, so its controls and events act as they do
        // on screen.
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
    }

    T Find<T>(string name) where T : Control
    {
        // Single throws when the name matches no control or more than one, so the test fails at
        // once.
        return (T)form.Controls.Find(name, true).Single();
    }

    BezierControl Curve => Find<BezierControl>("bezierControl1");

    // Raises an event through the control's own protected On... method.
    static void Raise(Control control, string method)
    {
        // NonPublic with Instance finds protected methods such as OnScroll and OnLeave, which fire
        // the handlers the form attached.
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(control, new object[] { EventArgs.Empty });
    }

    void Scroll(string name, int value)
    {
        var trackBar = Find<TrackBar>(name);
        // Setting Value raises ValueChanged but not Scroll, hence the explicit OnScroll.
        trackBar.Value = value;
        Raise(trackBar, "OnScroll");
    }

    void Type(string name, string text)
    {
        var textBox = Find<TextBox>(name);
        // Setting Text does not raise Leave, so OnLeave runs whatever the form does when focus
        // leaves the box.
        textBox.Text = text;
        Raise(textBox, "OnLeave");
    }

    void AssertShows(string x, string y, int xSlider, int ySlider)
    {
        Assert.Equal(x, Find<TextBox>("xTextBox").Text);
        Assert.Equal(y, Find<TextBox>("yTextBox").Text);
        Assert.Equal(xSlider, Find<TrackBar>("xTrackBar").Value);
        Assert.Equal(ySlider, Find<TrackBar>("yTrackBar").Value);
    }

    // Clicks a menu item while a timer answers the modal form it opens.
    void ClickAnswering(MenuItem item, Action<Form> answer)
    {
        // Tick runs on the UI thread, and the modal dialog's message loop keeps pumping it while
        // PerformClick blocks.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            // The dialog is any visible open form other than the main one; while it is still null,
            // polling goes on every 100 ms.
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
            if (dialog == null)
                return;
            // Stopping first keeps the timer from firing again while answer runs or after the
            // dialog closes.
            timer.Stop();
            answer(dialog);
        };
        timer.Start();
        item.PerformClick();
        timer.Dispose();
    }

    [Fact]
    public void OpensWithPointOneChosen()
    {
        Assert.True(Find<RadioButton>("radioButtonPoint1").Checked);
        // Slider y is 200 minus point y: y 0 gives 200, 20 gives 180, 60 gives 140.
        AssertShows("0", "0", 0, 200);
    }

    [Fact]
    public void ChoosingPointLoadsItsCoordinates()
    {
        Find<RadioButton>("radioButtonPoint3").Checked = true;
        AssertShows("50", "20", 50, 180);
    }

    [Fact]
    public void SlidersMoveChosenPoint()
    {
        Find<RadioButton>("radioButtonPoint2").Checked = true;
        // A y slider value of 170 becomes point y 200 - 170 = 30, and point 1 keeps its (0,0).
        Scroll("xTrackBar", 120);
        Scroll("yTrackBar", 170);
        AssertShows("120", "30", 120, 170);
        Assert.Equal(new Point(120, 30), Curve.Pt2);
        Assert.Equal(new Point(0, 0), Curve.Pt1);
    }

    [Fact]
    public void TypedCoordinatesMoveChosenPoint()
    {
        Find<RadioButton>("radioButtonPoint4").Checked = true;
        Type("xTextBox", "75");
        Type("yTextBox", "60");
        AssertShows("75", "60", 75, 140);
        Assert.Equal(new Point(75, 60), Curve.Pt4);

        // Text that is no number is put back, and the point stays.
        Type("xTextBox", "");
        Type("yTextBox", "abc");
        AssertShows("75", "60", 75, 140);
        Assert.Equal(new Point(75, 60), Curve.Pt4);
    }

    [Fact]
    public void TypedCoordinatesOutOfRangeAreClamped()
    {
        // Both coordinates are clamped to 0..200 on point 1: x 250 gives 200 and y -5 gives 0
        // (slider 200), while x -5 gives 0 and y 250 gives 200 (slider 0).
        Type("xTextBox", "250");
        Type("yTextBox", "-5");
        AssertShows("200", "0", 200, 200);
        Assert.Equal(new Point(200, 0), Curve.Pt1);
        Type("xTextBox", "-5");
        Type("yTextBox", "250");
        AssertShows("0", "200", 0, 0);
        Assert.Equal(new Point(0, 200), Curve.Pt1);
    }

    // Answers File > 保存's dialog with the given path and the named button.
    void SaveAs(string path, string button = "Save")
    {
        ClickAnswering(form.Menu.MenuItems[0].MenuItems[0], dialog =>
        {
            // The dialog's file name field is its only DropDown-style ComboBox, and the button is
            // picked by its caption.
            dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        });
    }

    [Fact]
    public void SaveWritesVmlPathOfCurrentPointsAndCancelWritesNothing()
    {
        // A GUID name keeps the file apart from other runs.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".htm");
        SaveAs(path, "Cancel");
        Assert.False(File.Exists(path));

        SaveAs(path);
        // The path moves to point 1 and draws a cubic through points 2 to 4, so it shows the
        // defaults (0,0), (10,30), (50,20) and (100,40).
        Assert.Contains("<v:path v='m 0,0 c 10,30,50,20,100,40' />", File.ReadAllText(path));

        // Deleting the file before saving again means the next check can only read new output.
        File.Delete(path);
        // Sliding x to 5 moves point 1 to (5,0), which shows as m 5,0.
        Scroll("xTrackBar", 5);
        SaveAs(path);
        Assert.Contains("<v:path v='m 5,0 c 10,30,50,20,100,40' />", File.ReadAllText(path));
        File.Delete(path);
    }

    [Fact]
    public void ExitClosesWindow()
    {
        bool closed = false;
        form.FormClosed += (sender, e) => closed = true;
        // The third item of the first menu closes the form at once, so FormClosed has already run
        // when PerformClick returns.
        form.Menu.MenuItems[0].MenuItems[2].PerformClick();
        Assert.True(closed);
    }

    [Fact]
    public void AboutShowsTitleAndOkClosesIt()
    {
        Form about = null;
        ClickAnswering(form.Menu.MenuItems[1].MenuItems[0], dialog =>
        {
            about = dialog;
            Assert.Equal("ベジェ曲線の生成", dialog.Controls.Find("AboutLabel", false).Single().Text);
            ((Button)dialog.Controls.Find("OKbutton", false).Single()).PerformClick();
        });
        Assert.IsType<AboutForm>(about);
        // OK sets DialogResult and hides the modal about form.
        Assert.Equal(DialogResult.OK, about.DialogResult);
        Assert.False(about.Visible);
    }
}
