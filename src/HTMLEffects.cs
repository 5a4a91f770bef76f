/*
 * Shows an "HTML Text Formatting" demo with two stacked HTMLLabels. The top one renders bold,
 * underline and italic tags, and the bottom one prints that same markup escaped, with each tag
 * shown in green.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Demo
{
	/// <summary>
	/// Summary description for HTMLEffects.
	/// </summary>
	[DemoCategory("HTML Text Formatting")]
	[DemoName("Simple HTML Effects", 1)]
	public class HTMLEffects : DemoBaseForm
	{
		/// <summary>
		/// Widens with the form but keeps its height, since it is not anchored to the bottom.
		/// </summary>
		private Gobicode.Win.HTMLLabel htmlLabel1;
		/// <summary>
		/// Its Text quotes htmlLabel1's markup, so edit both together.
		/// </summary>
		private Gobicode.Win.HTMLLabel htmlLabel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public HTMLEffects()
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
			this.htmlLabel2 = new Gobicode.Win.HTMLLabel();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel2)).BeginInit();
			this.SuspendLayout();
			// 
			// htmlLabel1
			// 
			this.htmlLabel1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.htmlLabel1.AutoSize = false;
			this.htmlLabel1.BackColor = Color.Transparent;
			gradientFill1.Angle = 45F;
			gradientFill1.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(206)), ((System.Byte)(231)), ((System.Byte)(255))), 0F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), 1F)});
			this.htmlLabel1.BackgroundFill = gradientFill1;
			this.htmlLabel1.BorderStyle = BorderStyle.FixedSingle;
			this.htmlLabel1.Location = new Point(8, 8);
			this.htmlLabel1.Name = "htmlLabel1";
			this.htmlLabel1.Padding = new Padding(3);
			this.htmlLabel1.Size = new Size(484, 64);
			this.htmlLabel1.TabIndex = 0;
			this.htmlLabel1.TabStop = false;
			this.htmlLabel1.Text = "Basic text effects such as <b>Bold</b>, <u>Underline</u> &amp; <i>Italic</i> can " +
				"be applied using standard HTML tags";
			// 
			// htmlLabel2
			// 
			this.htmlLabel2.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.htmlLabel2.AutoSize = false;
			this.htmlLabel2.BackColor = Color.Transparent;
			gradientFill2.Angle = 45F;
			gradientFill2.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(206)), ((System.Byte)(231)), ((System.Byte)(255))), 0F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), 1F)});
			this.htmlLabel2.BackgroundFill = gradientFill2;
			this.htmlLabel2.BorderStyle = BorderStyle.FixedSingle;
			this.htmlLabel2.Location = new Point(8, 80);
			this.htmlLabel2.Name = "htmlLabel2";
			this.htmlLabel2.Padding = new Padding(3);
			this.htmlLabel2.Size = new Size(484, 217);
			this.htmlLabel2.TabIndex = 1;
			this.htmlLabel2.TabStop = false;
			this.htmlLabel2.Text = "The HTMLLabel above contains the following HTML in it's <font color=\"blue\"><i>Text</i></font> property:<br>" +
				"\"<font face=\"Courier New\">Basic text effects such as <font color=\"green\">&lt;b&gt;</font>Bold<font color=\"green\">&lt;/b&gt;</font>, " +
				"<font color=\"green\">&lt;u&gt;</font>Underline<font color=\"green\">&lt;/u&gt;</font> &amp; " +
				"<font color=\"green\">&lt;i&gt;</font>Italic<font color=\"green\">&lt;/i&gt;</font> can be applied using standard HTML tags</font>";
			// 
			// HTMLEffects
			// 
			this.ClientSize = new Size(500, 305);
			this.Controls.Add(this.htmlLabel2);
			this.Controls.Add(this.htmlLabel1);
			this.Name = "HTMLEffects";
			this.Text = "HTMLEffects";
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
