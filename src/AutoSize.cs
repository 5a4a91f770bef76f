/*
 * Shows four HTMLLabel controls that share one blue-to-white gradient background and differ in
 * their AutoSize and AutoHeight settings. Each label's text describes the setting it shows.
 * DemoBaseForm makes the form a borderless child window, and the constructor then builds and
 * places the labels.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Demo
{
	[DemoCategory("Content Layout"), DemoName("AutoSize & AutoHeight", 3)]
	public class AutoSize : DemoBaseForm
	{
		/// <summary>
		/// The field order does not match the screen order: htmlLabel3 is at the top, htmlLabel2 is
		/// below it, and htmlLabel1 and htmlLabel4 sit side by side at y = 91.
		/// </summary>
		private Gobicode.Win.HTMLLabel htmlLabel2;
		private Gobicode.Win.HTMLLabel htmlLabel3;
		private Gobicode.Win.HTMLLabel htmlLabel1;
		private Gobicode.Win.HTMLLabel htmlLabel4;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AutoSize()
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
			this.htmlLabel2 = new Gobicode.Win.HTMLLabel();
			this.htmlLabel3 = new Gobicode.Win.HTMLLabel();
			this.htmlLabel1 = new Gobicode.Win.HTMLLabel();
			this.htmlLabel4 = new Gobicode.Win.HTMLLabel();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel4)).BeginInit();
			this.SuspendLayout();
			// 
			// htmlLabel2
			// 
			this.htmlLabel2.BackColor = System.Drawing.Color.Transparent;
			Gobicode.Win.Gradient.GradientFill gradientFill1 = new Gobicode.Win.Gradient.GradientFill();
			gradientFill1.Angle = 45F;
			gradientFill1.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(206, 231, 255), 0F),
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(255, 255, 255), 1F)});
			this.htmlLabel2.BackgroundFill = gradientFill1;
			this.htmlLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.htmlLabel2.Location = new System.Drawing.Point(8, 42);
			this.htmlLabel2.Name = "htmlLabel2";
			this.htmlLabel2.Padding = new System.Windows.Forms.Padding(3);
			this.htmlLabel2.Size = new System.Drawing.Size(285, 40);
			this.htmlLabel2.TabIndex = 1;
			this.htmlLabel2.TabStop = false;
			this.htmlLabel2.Text = "This HTMLLabel has AutoSize set <font color=\"blue\">true</font><br>but it also contains a l" +
				"ine-break <font color =\"blue\">&lt;br&gt;</font> tag";
			// 
			// htmlLabel3
			// 
			this.htmlLabel3.BackColor = System.Drawing.Color.Transparent;
			Gobicode.Win.Gradient.GradientFill gradientFill2 = new Gobicode.Win.Gradient.GradientFill();
			gradientFill2.Angle = 45F;
			gradientFill2.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(206, 231, 255), 0F),
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(255, 255, 255), 1F)});
			this.htmlLabel3.BackgroundFill = gradientFill2;
			this.htmlLabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.htmlLabel3.Location = new System.Drawing.Point(8, 8);
			this.htmlLabel3.Name = "htmlLabel3";
			this.htmlLabel3.Padding = new System.Windows.Forms.Padding(3);
			this.htmlLabel3.Size = new System.Drawing.Size(615, 24);
			this.htmlLabel3.TabIndex = 2;
			this.htmlLabel3.TabStop = false;
			this.htmlLabel3.Text = "When <font color=\"blue\"><i>AutoSize</i></font> is <font color=\"blue\">true</font>, n" +
				"o word-wrapping is performed and the control assigns its own size.";
			// 
			// htmlLabel1
			// 
			this.htmlLabel1.AutoSize = false;
			this.htmlLabel1.BackColor = System.Drawing.Color.Transparent;
			Gobicode.Win.Gradient.GradientFill gradientFill3 = new Gobicode.Win.Gradient.GradientFill();
			gradientFill3.Angle = 45F;
			gradientFill3.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(206, 231, 255), 0F),
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(255, 255, 255), 1F)});
			this.htmlLabel1.BackgroundFill = gradientFill3;
			this.htmlLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.htmlLabel1.Location = new System.Drawing.Point(8, 91);
			this.htmlLabel1.Name = "htmlLabel1";
			this.htmlLabel1.Padding = new System.Windows.Forms.Padding(3);
			this.htmlLabel1.Size = new System.Drawing.Size(213, 151);
			this.htmlLabel1.TabIndex = 3;
			this.htmlLabel1.TabStop = false;
			this.htmlLabel1.Text = "This HTMLLabel has <font color=\"blue\"><i>AutoSize</i></font> set <font color=\"blue\">false</font> s" +
				"o the contents is wrapped to fit.<br/>\r\nThe developer will assign the control's width &amp; height.";
			// 
			// htmlLabel4
			// 
			this.htmlLabel4.AutoHeight = true;
			this.htmlLabel4.AutoSize = false;
			this.htmlLabel4.BackColor = System.Drawing.Color.Transparent;
			Gobicode.Win.Gradient.GradientFill gradientFill4 = new Gobicode.Win.Gradient.GradientFill();
			gradientFill4.Angle = 45F;
			gradientFill4.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(206, 231, 255), 0F),
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(255, 255, 255), 1F)});
			this.htmlLabel4.BackgroundFill = gradientFill4;
			this.htmlLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.htmlLabel4.Location = new System.Drawing.Point(227, 91);
			this.htmlLabel4.Name = "htmlLabel4";
			this.htmlLabel4.Padding = new System.Windows.Forms.Padding(3);
			this.htmlLabel4.Size = new System.Drawing.Size(213, 104);
			this.htmlLabel4.TabIndex = 4;
			this.htmlLabel4.TabStop = false;
			this.htmlLabel4.Text = "This HTMLLabel has <font color=\"blue\"><i>AutoSize</i></font> set <font color=\"blue\">false</font> a" +
				"nd <font color=\"blue\"><i>AutoHeight</i></font> is set <font color=\"blue\">true</font> so the control adjust" +
				"s its height as necessary.<br/>The developer will only assign the control's width.";
			// 
			// AutoSize
			// 
			this.ClientSize = new System.Drawing.Size(647, 269);
			this.Controls.Add(this.htmlLabel4);
			this.Controls.Add(this.htmlLabel1);
			this.Controls.Add(this.htmlLabel3);
			this.Controls.Add(this.htmlLabel2);
			this.Name = "AutoSize";
			this.Text = "AutoSize";
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
