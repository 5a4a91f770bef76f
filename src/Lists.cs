/*
 * Shows an "HTML Text Formatting" demo split into two panels around a splitter. The left label
 * covers unordered bullet types and nesting, and the right label covers ordered numbering styles
 * and the start attribute. Each label is anchored inside its panel, so moving the splitter resizes
 * both.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Demo
{
	/// <summary>
	/// Summary description for Lists.
	/// </summary>
	[DemoName("Lists", 4)]
	[DemoCategory("HTML Text Formatting")]
	public class Lists : DemoBaseForm
	{
		private Gobicode.Win.HTMLLabel htmlLabel1;
		/// <summary>
		/// Added to the form last, so it docks first at the far left, ahead of the splitter and
		/// panel2.
		/// </summary>
		private Panel panel1;
		private Splitter splitter1;
		private Panel panel2;
		private Gobicode.Win.HTMLLabel htmlLabel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Lists()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Gobicode.Win.Gradient.GradientFill gradientFill1 = new Gobicode.Win.Gradient.GradientFill();
			Gobicode.Win.Gradient.GradientFill gradientFill2 = new Gobicode.Win.Gradient.GradientFill();
			this.htmlLabel1 = new Gobicode.Win.HTMLLabel();
			this.panel1 = new Panel();
			this.splitter1 = new Splitter();
			this.panel2 = new Panel();
			this.htmlLabel2 = new Gobicode.Win.HTMLLabel();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel2)).BeginInit();
			this.SuspendLayout();
			// 
			// htmlLabel1
			// 
			this.htmlLabel1.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.htmlLabel1.AutoSize = false;
			gradientFill1.Angle = 45F;
			gradientFill1.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(206)), ((System.Byte)(231)), ((System.Byte)(255))), 0F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), 1F)});
			this.htmlLabel1.BackgroundFill = gradientFill1;
			this.htmlLabel1.BorderStyle = BorderStyle.FixedSingle;
			this.htmlLabel1.Location = new Point(8, 8);
			this.htmlLabel1.Name = "htmlLabel1";
			this.htmlLabel1.Size = new Size(226, 377);
			this.htmlLabel1.TabIndex = 0;
			this.htmlLabel1.TabStop = false;
			this.htmlLabel1.Text = "The HTMLLabel supports ordered and unordered lists.<br><br><b>Unordered</b> lists display bullets with each list item, three types of bullets are available:" +
				"<ul type=\"disc\"><li>disc <font color=\"green\">&lt;ul type=\"disc\"&gt;</font></li></ul>" +
				"<ul type=\"circle\"><li>circle <font color=\"green\">&lt;ul type=\"circle\"&gt;</font></li></ul>" +
				"<ul type=\"square\"><li>square <font color=\"green\">&lt;ul type=\"square\"&gt;</font></li></ul>" +
				"<br>Lists can be nested:<ul><li>Level 1.1</li><li>Level 1.2</li><ul><li>Level 2.1</li><ul><li>Level 3.1</li><li>Level 3.2</li></ul><li>Level 2.2</li></ul><li>Level 1.3</li></ul>";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.htmlLabel1);
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(242, 393);
			this.panel1.TabIndex = 1;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = SystemColors.ControlDark;
			this.splitter1.Location = new Point(242, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new Size(3, 393);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.htmlLabel2);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(245, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(327, 393);
			this.panel2.TabIndex = 3;
			// 
			// htmlLabel2
			// 
			this.htmlLabel2.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.htmlLabel2.AutoSize = false;
			gradientFill2.Angle = 45F;
			gradientFill2.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(206)), ((System.Byte)(231)), ((System.Byte)(255))), 0F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), 1F)});
			this.htmlLabel2.BackgroundFill = gradientFill2;
			this.htmlLabel2.BorderStyle = BorderStyle.FixedSingle;
			this.htmlLabel2.Location = new Point(8, 8);
			this.htmlLabel2.Name = "htmlLabel2";
			this.htmlLabel2.Size = new Size(311, 377);
			this.htmlLabel2.TabIndex = 0;
			this.htmlLabel2.TabStop = false;
			this.htmlLabel2.Text = "<b>Ordered</b> lists are numbered lists of items, use the <i>type</i> attribute to alter the style:" +
				"<ol type=\"1\"><li>Decimal 1,2,3,... <font color=\"green\">&lt;ol type=\"1\"&gt;</font></li></ol>" +
				"<ol type=\"i\"><li>Lower-Roman i,ii,iii,... <font color=\"green\">&lt;ol type=\"i\"&gt;</font></li></ol>" +
				"<ol type=\"I\"><li>Upper-Roman I,II,III,... <font color=\"green\">&lt;ol type=\"I\"&gt;</font></li></ol>" +
				"<ol type=\"a\"><li>Lower-Alpha a,b,c,... <font color=\"green\">&lt;ol type=\"a\"&gt;</font></li></ol>" +
				"<ol type=\"A\"><li>Upper-Alpha A,B,C,... <font color=\"green\">&lt;ol type=\"A\"&gt;</font></li></ol>" +
				"<br>The example below uses the <i>start</i> attribute: <br><font color=\"green\">&lt;ol start=\"5\"&gt;<br><tab/>&lt;li&gt;First Item&lt;/li&gt;<br><tab/>&lt;li&gt;Second Item&lt;/li&gt;<br><tab/>&lt;li&gt;Third Item&lt;/li&gt;<br>&lt;/ol&gt;</font><br>" +
				"<ol start=\"5\"><li>First Item</li><li>Second Item</li><li>Third Item</li></ol>";
			this.htmlLabel2.WordWrapDelimiters = " ,";
			// 
			// Lists
			// 
			this.ClientSize = new Size(572, 393);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "Lists";
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
