/*
 * A Windows Forms window for editing the four control points of a cubic Bezier curve drawn by a
 * BezierControl, plus a small fixed dialog opened from the Help menu. A group of radio buttons
 * picks which point is being edited. Their CheckedChanged handlers copy that point into two
 * sliders and two text boxes, each limited to 0..200. Slider Scroll events and text box Leave
 * events write the edited coordinate back into the selected point, and Y is stored inverted on the
 * vertical slider. The File menu's save item writes the four points as a VML path inside an HTML
 * page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using BezierRenderer;

namespace WinAppDemo
{
     /// <summary>
     /// Modal dialog with a fixed border, no control box and no minimize or maximize box, centered
     /// on its parent when shown.
     /// </summary>
     public class AboutForm : Form
     {
		private System.Windows.Forms.Label AboutLabel;
		private System.Windows.Forms.Button OKbutton;

		/// <summary>
		/// Nothing is added to this container, so it stays null, and Dispose checks for that before
		/// using it.
		/// </summary>
		private System.ComponentModel.Container components = null;

   	    public AboutForm()
		{
            	    InitializeComponent();
		}

		/// <summary>
		/// The container is disposed only on explicit disposal (disposing true); the base Form then
		/// releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The controls are set up between SuspendLayout and ResumeLayout so layout runs once.
		/// Setting the button's DialogResult to OK already makes a click close the modal form with
		/// that result.
		/// </summary>
		private void InitializeComponent()
		{
			this.OKbutton = new System.Windows.Forms.Button();
			this.AboutLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();

			//以下Buttonコントロールのプロパティ設定処理。

			this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKbutton.Location = new System.Drawing.Point(48, 48);
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.TabIndex = 2;
			this.OKbutton.Text = "OK";

			//以下Buttonを押したときに発生する処理、
			//OKbutton_Clickメソッド処理。

			this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);

			//以下Labelコントロールのプロパティ設定処理。
			this.AboutLabel.Location = new System.Drawing.Point(40, 16);
			this.AboutLabel.Name = "AboutLabel";
			this.AboutLabel.Size = new System.Drawing.Size(96, 24);
			this.AboutLabel.TabIndex = 1;
			this.AboutLabel.Text = "ベジェ曲線の生成";

			//以下AboutFormのプロパティ設定処理。

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(180, 90);
			this.ControlBox = false;
			
			//以下AboutFormにOKbutton，AboutLabel
			//を追加する。

			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.OKbutton,
																		  this.AboutLabel});

			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "このサンプルは";

			this.Load += new System.EventHandler(this.AboutForm_Load);

			this.ResumeLayout(false);

		}

		//以下使われていないメソッド。

		private void AboutForm_Load(object sender, System.EventArgs e)
		{

		}
     	
		/// <summary>
		/// ControlBox is false, so this button is the dialog's only visible way to close.
		/// ShowDialog then returns OK.
		/// </summary>
		private void OKbutton_Click(object sender, System.EventArgs e)
		{
		
			((System.Windows.Forms.Button)sender).DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
			
		}

	}

    /// <summary>
    /// Main window. Whichever radio button is checked decides which of Pt1..Pt4 the sliders and
    /// text boxes edit.
    /// </summary>
    public class WinAppDemoForm : System.Windows.Forms.Form
    {
	//ここから設計者で使われています。
	private System.Windows.Forms.TextBox yTextBox;
	private System.Windows.Forms.TextBox xTextBox;
	private System.Windows.Forms.TrackBar xTrackBar;
	private System.Windows.Forms.TrackBar yTrackBar;
	private System.Windows.Forms.GroupBox groupBoxPointSelection;
	private System.Windows.Forms.RadioButton radioButtonPoint4;
	private System.Windows.Forms.RadioButton radioButtonPoint3;
	private System.Windows.Forms.RadioButton radioButtonPoint2;
	private System.Windows.Forms.RadioButton radioButtonPoint1;
	private System.Windows.Forms.MainMenu mainMenu;
	private System.Windows.Forms.MenuItem mainMenuFile;
	private System.Windows.Forms.MenuItem menuItemFileSave;
	private System.Windows.Forms.MenuItem menuItemFileDivider;
	private System.Windows.Forms.MenuItem menuItemFileExit;
	private System.Windows.Forms.MenuItem mainMenuHelp;
	private System.Windows.Forms.MenuItem menuItemAboutHelp;
	/// <summary>
	/// Holds the curve's four points. The edit and save handlers read and write its Pt1..Pt4
	/// properties, so it is the only store of point state.
	/// </summary>
	private BezierRenderer.BezierControl bezierControl1;
	//ここまで設計者で使われています。

	private System.ComponentModel.Container components = null;

	/// <summary>
	/// The Leave and Scroll handlers are attached after InitializeComponent, because the controls
	/// exist only after it runs. The starting values then mirror Pt1, because radio button 1 starts
	/// checked.
	/// </summary>
	public WinAppDemoForm()
	{
	    InitializeComponent();

	    xTextBox.Leave += new System.EventHandler(this.xTextBox_Leave);
	    yTextBox.Leave += new System.EventHandler(this.yTextBox_Leave);

	    xTrackBar.Scroll += new System.EventHandler(this.xTrackBar_Scroll);
	    yTrackBar.Scroll += new System.EventHandler(this.yTrackBar_Scroll);

	    //初期化
	    xTrackBar.Value = bezierControl1.Pt1.X;
	    // A vertical TrackBar puts its Maximum at the top, but Y grows downward in the curve
	    // control, so the slider holds 200 - Y. Pt1 starts at (0,0), so the Y slider starts at
	    // 200.
	    yTrackBar.Value = 200 - bezierControl1.Pt1.Y;
	    xTextBox.Text = bezierControl1.Pt1.X.ToString();
	    yTextBox.Text = bezierControl1.Pt1.Y.ToString();
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows フォーム デザイナで生成されたコード 
	/// <summary>
	/// デザイナサポートに必要なメソッドです。このメソッドの内容を 
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{ 
		this.yTrackBar = new System.Windows.Forms.TrackBar();
		this.menuItemFileSave = new System.Windows.Forms.MenuItem();
		this.mainMenuHelp = new System.Windows.Forms.MenuItem();
		this.menuItemAboutHelp = new System.Windows.Forms.MenuItem();
		this.menuItemFileDivider = new System.Windows.Forms.MenuItem();
		this.groupBoxPointSelection = new System.Windows.Forms.GroupBox();
		this.radioButtonPoint4 = new System.Windows.Forms.RadioButton();
		this.radioButtonPoint3 = new System.Windows.Forms.RadioButton();
		this.radioButtonPoint2 = new System.Windows.Forms.RadioButton();
		this.radioButtonPoint1 = new System.Windows.Forms.RadioButton();
		this.mainMenuFile = new System.Windows.Forms.MenuItem();
		this.menuItemFileExit = new System.Windows.Forms.MenuItem();
		this.xTrackBar = new System.Windows.Forms.TrackBar();
		this.mainMenu = new System.Windows.Forms.MainMenu();
		this.yTextBox = new System.Windows.Forms.TextBox();
		this.xTextBox = new System.Windows.Forms.TextBox();
		this.bezierControl1 = new BezierRenderer.BezierControl();
		((System.ComponentModel.ISupportInitialize)(this.yTrackBar)).BeginInit();
		this.groupBoxPointSelection.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.xTrackBar)).BeginInit();
		this.SuspendLayout();
		// 
		// yTrackBar
		// 
		this.yTrackBar.Location = new System.Drawing.Point(9, 120);
		this.yTrackBar.Maximum = 200;
		this.yTrackBar.Name = "yTrackBar";
		this.yTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
		this.yTrackBar.Size = new System.Drawing.Size(42, 224);
		this.yTrackBar.TabIndex = 2;
		this.yTrackBar.TickFrequency = 10;
		// 
		// menuItemFileSave
		// 
		this.menuItemFileSave.Index = 0;
		this.menuItemFileSave.Text = "保存(&S)";
		this.menuItemFileSave.Click += new System.EventHandler(this.menuItemFileSave_Click);
		// 
		// mainMenuHelp
		// 
		this.mainMenuHelp.Index = 1;
		this.mainMenuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemAboutHelp});
		this.mainMenuHelp.Text = "ヘルプ(&H)";
		// 
		// menuItemAboutHelp
		// 
		this.menuItemAboutHelp.Index = 0;
		this.menuItemAboutHelp.Text = "バージョン情報(&A)";
		this.menuItemAboutHelp.Click += new System.EventHandler(this.menuItemAboutHelp_Click);
		// 
		// menuItemFileDivider
		// 
		this.menuItemFileDivider.Index = 1;
		this.menuItemFileDivider.Text = "-";
		// 
		// groupBoxPointSelection
		// 
		this.groupBoxPointSelection.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.radioButtonPoint4,
																							 this.radioButtonPoint3,
																							 this.radioButtonPoint2,
																							 this.radioButtonPoint1});
		this.groupBoxPointSelection.Location = new System.Drawing.Point(8, 8);
		this.groupBoxPointSelection.Name = "groupBoxPointSelection";
		this.groupBoxPointSelection.Size = new System.Drawing.Size(250, 90);
		this.groupBoxPointSelection.TabIndex = 0;
		this.groupBoxPointSelection.TabStop = false;
		this.groupBoxPointSelection.Text = "各点の選択";
		// 
		// radioButtonPoint4
		// 
		this.radioButtonPoint4.Location = new System.Drawing.Point(136, 56);
		this.radioButtonPoint4.Name = "radioButtonPoint4";
		this.radioButtonPoint4.TabIndex = 3;
		this.radioButtonPoint4.Text = "点 4";
		this.radioButtonPoint4.CheckedChanged += new System.EventHandler(this.radioButtonPoint4_CheckedChanged);
		// 
		// radioButtonPoint3
		// 
		this.radioButtonPoint3.Location = new System.Drawing.Point(136, 24);
		this.radioButtonPoint3.Name = "radioButtonPoint3";
		this.radioButtonPoint3.TabIndex = 2;
		this.radioButtonPoint3.Text = "点 3";
		this.radioButtonPoint3.CheckedChanged += new System.EventHandler(this.radioButtonPoint3_CheckedChanged);
		// 
		// radioButtonPoint2
		// 
		this.radioButtonPoint2.Location = new System.Drawing.Point(16, 56);
		this.radioButtonPoint2.Name = "radioButtonPoint2";
		this.radioButtonPoint2.TabIndex = 1;
		this.radioButtonPoint2.Text = "点 2";
		this.radioButtonPoint2.CheckedChanged += new System.EventHandler(this.radioButtonPoint2_CheckedChanged);
		// 
		// radioButtonPoint1
		// 
		this.radioButtonPoint1.Checked = true;
		this.radioButtonPoint1.Location = new System.Drawing.Point(16, 24);
		this.radioButtonPoint1.Name = "radioButtonPoint1";
		this.radioButtonPoint1.TabIndex = 0;
		this.radioButtonPoint1.TabStop = true;
		this.radioButtonPoint1.Text = "点 1";
		this.radioButtonPoint1.CheckedChanged += new System.EventHandler(this.radioButtonPoint1_CheckedChanged);
		// 
		// mainMenuFile
		// 
		this.mainMenuFile.Index = 0;
		this.mainMenuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemFileSave,
																					 this.menuItemFileDivider,
																					 this.menuItemFileExit});
		this.mainMenuFile.Text = "ファイル(&F)";
		// 
		// menuItemFileExit
		// 
		this.menuItemFileExit.Index = 2;
		this.menuItemFileExit.Text = "終了(&x)";
		this.menuItemFileExit.Click += new System.EventHandler(this.menuItemFileExit_Click);
		// 
		// xTrackBar
		// 
		this.xTrackBar.Location = new System.Drawing.Point(50, 340);
		this.xTrackBar.Maximum = 200;
		this.xTrackBar.Name = "xTrackBar";
		this.xTrackBar.Size = new System.Drawing.Size(232, 42);
		this.xTrackBar.TabIndex = 1;
		this.xTrackBar.TickFrequency = 10;
		this.xTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
		// 
		// mainMenu
		// 
		this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 this.mainMenuFile,
																				 this.mainMenuHelp});
		// 
		// yTextBox
		// 
		this.yTextBox.Location = new System.Drawing.Point(5, 348);
		this.yTextBox.Name = "yTextBox";
		this.yTextBox.Size = new System.Drawing.Size(40, 19);
		this.yTextBox.TabIndex = 3;
		this.yTextBox.Text = "0";
		// 
		// xTextBox
		// 
		this.xTextBox.Location = new System.Drawing.Point(130, 380);
		this.xTextBox.Name = "xTextBox";
		this.xTextBox.Size = new System.Drawing.Size(40, 19);
		this.xTextBox.TabIndex = 3;
		this.xTextBox.Text = "0";
		// 
		// bezierControl1
		// 
		this.bezierControl1.Location = new System.Drawing.Point(64, 128);
		this.bezierControl1.Name = "bezierControl1";
		this.bezierControl1.Pt1 = new System.Drawing.Point(0, 0);
		this.bezierControl1.Pt2 = new System.Drawing.Point(10, 30);
		this.bezierControl1.Pt3 = new System.Drawing.Point(50, 20);
		this.bezierControl1.Pt4 = new System.Drawing.Point(100, 40);
		this.bezierControl1.Size = new System.Drawing.Size(208, 200);
		this.bezierControl1.TabIndex = 4;
		// 
		// WinAppDemoForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
		this.ClientSize = new System.Drawing.Size(292, 403);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.bezierControl1,
																	  this.xTextBox,
																	  this.yTextBox,
																	  this.yTrackBar,
																	  this.xTrackBar,
																	  this.groupBoxPointSelection});
		this.Menu = this.mainMenu;
		this.Name = "WinAppDemoForm";
		this.Text = "WinAppDemoForm";
		this.Load += new System.EventHandler(this.WinAppDemoForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.yTrackBar)).EndInit();
		this.groupBoxPointSelection.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.xTrackBar)).EndInit();
		this.ResumeLayout(false);

	}
        #endregion

	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	[STAThread]
	static void Main() 
	{
		// STAThread is set on Main because Windows Forms needs a single-threaded apartment. Run
		// returns when this window closes.
		Application.Run(new WinAppDemoForm());
	}
    
	//Aboutメニュー（サブメニュー）がクリックされたときの
	//処理を行うメソッド。

	private void menuItemAboutHelp_Click(object sender, System.EventArgs e)
	{
		// A new dialog is created on each click and disposed after ShowDialog returns, because a
		// form shown modally is hidden, not disposed, when it closes.
		AboutForm aboutForm = new AboutForm();
		aboutForm.ShowDialog();
		aboutForm.Dispose();
	}

	/// <summary>
	/// The page is built from the current Pt1..Pt4 only after the user confirms the dialog.
	/// Cancelling writes nothing.
	/// </summary>
	private void menuItemFileSave_Click(object sender, System.EventArgs e)
	{

	    SaveFileDialog saveFileDialog1 = new SaveFileDialog();	

	    // The filter holds two description|pattern pairs, and the first one, *.htm, is selected by
	    // default.
	    saveFileDialog1.Filter = "htm files (*.htm)|*.htm|All files (*.*)|*.*";

	    if(saveFileDialog1.ShowDialog() == DialogResult.OK)
	    {
		Stream stream;

		// The file is written only when OpenFile returns a stream.
		if ((stream = saveFileDialog1.OpenFile()) != null)
		{
		    // StreamWriter writes with its default UTF-8 encoding.
		    StreamWriter sw = new StreamWriter(stream);
		    String htmlStr;

		    // The VML namespace and the behavior rule in the style block are what let the v:shape
		    // element render as a drawing.
		    htmlStr = "<html xmlns:v=\"urn:schemas-microsoft-com:vml\">";
		    htmlStr += "<head><style>v\\:* { behavior: url(#default#VML); }</style></head>";
		    // The coordsize of 200 by 200 matches the 0..200 range the sliders allow. Y is written
		    // uninverted because VML's y axis also grows downward.
		    htmlStr += "<body><v:shape style='width: 200; height: 200' strokecolor='blue' coordorigin='0 0' coordsize='200 200'>";
		    // "m" moves to Pt1 and "c" draws one cubic segment through Pt2 and Pt3 to Pt4. The
		    // designer defaults give "m 0,0 c 10,30,50,20,100,40".
		    htmlStr += "<v:path v='m " + bezierControl1.Pt1.X.ToString() + "," + bezierControl1.Pt1.Y.ToString();
		    htmlStr += " c " + bezierControl1.Pt2.X.ToString() + "," + bezierControl1.Pt2.Y.ToString() + ",";
		    htmlStr += bezierControl1.Pt3.X.ToString() + "," + bezierControl1.Pt3.Y.ToString() + ",";
		    htmlStr += bezierControl1.Pt4.X.ToString() + "," + bezierControl1.Pt4.Y.ToString();
		    htmlStr += "' />";
		    htmlStr += "</v:shape></body></html>";

		    sw.Write(htmlStr);
		    // Closing the writer flushes its buffered text into the stream.
		    sw.Close();
		    stream.Close();
		}
	    }
	}

	/// <summary>
	/// Closing the main form ends Application.Run in Main, and with it the program.
	/// </summary>
	private void menuItemFileExit_Click(object sender, System.EventArgs e)
	{
	    this.Close();
	}

	private void radioButtonPoint1_CheckedChanged(object sender, System.EventArgs e)
	{
	    xTrackBar.Value = bezierControl1.Pt1.X;
	    // Setting TrackBar.Value from code raises no Scroll event, so loading the chosen point
	    // into the controls never writes back into the curve. CheckedChanged also fires on the
	    // button being unchecked, not only on the one being checked.
	    yTrackBar.Value = 200 - bezierControl1.Pt1.Y;
	    xTextBox.Text = bezierControl1.Pt1.X.ToString();
	    yTextBox.Text = bezierControl1.Pt1.Y.ToString();
	}

	/// <summary>
	/// Same steps as for point 1. The default Pt2 (10,30), for example, sets the X slider to 10 and
	/// the Y slider to 170.
	/// </summary>
	private void radioButtonPoint2_CheckedChanged(object sender, System.EventArgs e)
	{
	    xTrackBar.Value = bezierControl1.Pt2.X;
	    yTrackBar.Value = 200 - bezierControl1.Pt2.Y;
	    xTextBox.Text = bezierControl1.Pt2.X.ToString();
	    yTextBox.Text = bezierControl1.Pt2.Y.ToString();
	}

	/// <summary>
	/// The default Pt3 (50,20) loads 50 into the X slider and 180 into the Y slider.
	/// </summary>
	private void radioButtonPoint3_CheckedChanged(object sender, System.EventArgs e)
	{
	    xTrackBar.Value = bezierControl1.Pt3.X;
	    yTrackBar.Value = 200 - bezierControl1.Pt3.Y;
	    xTextBox.Text = bezierControl1.Pt3.X.ToString();
	    yTextBox.Text = bezierControl1.Pt3.Y.ToString();
	}

	/// <summary>
	/// The default Pt4 (100,40) loads 100 into the X slider and 160 into the Y slider.
	/// </summary>
	private void radioButtonPoint4_CheckedChanged(object sender, System.EventArgs e)
	{
	    xTrackBar.Value = bezierControl1.Pt4.X;
	    yTrackBar.Value = 200 - bezierControl1.Pt4.Y;
	    xTextBox.Text = bezierControl1.Pt4.X.ToString();
	    yTextBox.Text = bezierControl1.Pt4.Y.ToString();
	}

	/// <summary>
	/// Point is a value type, so the property is given a whole new Point that keeps the old Y,
	/// rather than having its X changed in place.
	/// </summary>
	private void xTrackBar_Scroll(object sender, System.EventArgs e)
	{
	    xTextBox.Text = xTrackBar.Value.ToString();
	    
	    // The four radio buttons share one group box and point 1 starts checked, so exactly one
	    // branch runs.
	    if(radioButtonPoint1.Checked){
		bezierControl1.Pt1 = new Point(xTrackBar.Value, bezierControl1.Pt1.Y);
	    }else if(radioButtonPoint2.Checked){
		bezierControl1.Pt2 = new Point(xTrackBar.Value, bezierControl1.Pt2.Y);
	    }else if(radioButtonPoint3.Checked){
		bezierControl1.Pt3 = new Point(xTrackBar.Value, bezierControl1.Pt3.Y);
	    }else if(radioButtonPoint4.Checked){
		bezierControl1.Pt4 = new Point(xTrackBar.Value, bezierControl1.Pt4.Y);
	    }
	}

	/// <summary>
	/// Mirror of the X handler. It keeps the selected point's X and writes the un-inverted slider
	/// value as the new Y.
	/// </summary>
	private void yTrackBar_Scroll(object sender, System.EventArgs e)
	{
	    // The slider is stored inverted, so a slider value of 170 shows and stores Y = 30.
	    yTextBox.Text = (200 - yTrackBar.Value).ToString();
	    
	    if(radioButtonPoint1.Checked){
		bezierControl1.Pt1 = new Point(bezierControl1.Pt1.X, 200 - yTrackBar.Value);
	    }else if(radioButtonPoint2.Checked){
		bezierControl1.Pt2 = new Point(bezierControl1.Pt2.X, 200 - yTrackBar.Value);
	    }else if(radioButtonPoint3.Checked){
		bezierControl1.Pt3 = new Point(bezierControl1.Pt3.X, 200 - yTrackBar.Value);
	    }else if(radioButtonPoint4.Checked){
		bezierControl1.Pt4 = new Point(bezierControl1.Pt4.X, 200 - yTrackBar.Value);
	    }
	}
	
	/// <summary>
	/// Runs when focus leaves the X box and checks the typed value before it reaches the slider and
	/// the curve. Typing 250 sets the slider and text to 200, typing -5 sets them to 0, and typing
	/// "abc" brings back the slider's current value.
	/// </summary>
	private void xTextBox_Leave(object sender, System.EventArgs e)
	{
	    TextBox textBox = (TextBox)sender;
	    
	    // Text that does not parse as an Int32 (empty, not a number, too long) is put back to the
	    // slider's value, so Convert.ToInt32 below never throws. Clamping to 0..200 first keeps
	    // the later Value assignment inside the slider range; an out-of-range Value throws
	    // ArgumentOutOfRangeException.
	    if(!Int32.TryParse(textBox.Text, out _)){
		textBox.Text = xTrackBar.Value.ToString();
	    }

	    if(Convert.ToInt32(textBox.Text) > 200){
		this.xTrackBar.Value = 200;
		textBox.Text = "200";
	    }

	    if(Convert.ToInt32(textBox.Text) < 0){
		this.xTrackBar.Value = 0;
		textBox.Text = "0";
	    }
	    
	    this.xTrackBar.Value = Convert.ToInt32(textBox.Text);

	    // The point is rebuilt from the slider value, which now equals the clamped text.
	    if(radioButtonPoint1.Checked){
		bezierControl1.Pt1 = new Point(xTrackBar.Value, bezierControl1.Pt1.Y);
	    }else if(radioButtonPoint2.Checked){
		bezierControl1.Pt2 = new Point(xTrackBar.Value, bezierControl1.Pt2.Y);
	    }else if(radioButtonPoint3.Checked){
		bezierControl1.Pt3 = new Point(xTrackBar.Value, bezierControl1.Pt3.Y);
	    }else if(radioButtonPoint4.Checked){
		bezierControl1.Pt4 = new Point(xTrackBar.Value, bezierControl1.Pt4.Y);
	    }
	}

	/// <summary>
	/// Checks the Y box the same way as the X box, but with inversion. A typed 250 becomes Y 200
	/// with the slider at 0, and a typed -5 becomes Y 0 with the slider at 200.
	/// </summary>
	private void yTextBox_Leave(object sender, EventArgs e)
	{
	    TextBox textBox = (TextBox)sender;

	    // As for X, text that does not parse is put back to the Y the slider holds.
	    if(!Int32.TryParse(textBox.Text, out _)){
		textBox.Text = (200 - yTrackBar.Value).ToString();
	    }

	    if(Convert.ToInt32(textBox.Text) > 200){
		this.yTrackBar.Value = 200;
		textBox.Text = "200";
	    }

	    // For Y the slider is inverted, so Y = 0 sits at slider value 200.
	    if(Convert.ToInt32(textBox.Text) < 0){
		this.yTrackBar.Value = 200;
		textBox.Text = "0";
	    }
	    
	    // After clamping, a typed Y of 200 gives slider value 0. This overwrites the value set in
	    // the branch above.
	    this.yTrackBar.Value = 200 - Convert.ToInt32(textBox.Text);
	    
	    // Y is read back through the slider as 200 - Value, which equals the clamped typed value.
	    if(radioButtonPoint1.Checked){
		bezierControl1.Pt1 = new Point(bezierControl1.Pt1.X, 200 - yTrackBar.Value);
	    }else if(radioButtonPoint2.Checked){
		bezierControl1.Pt2 = new Point(bezierControl1.Pt2.X, 200 - yTrackBar.Value);
	    }else if(radioButtonPoint3.Checked){
		bezierControl1.Pt3 = new Point(bezierControl1.Pt3.X, 200 - yTrackBar.Value);
	    }else if(radioButtonPoint4.Checked){
		bezierControl1.Pt4 = new Point(bezierControl1.Pt4.X, 200 - yTrackBar.Value);
	    }
	}

	//以下使われていないメソッド。

	private void WinAppDemoForm_Load(object sender, System.EventArgs e)
	{

	}

    }

}
