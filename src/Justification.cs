/*
 * Shows a "Content Layout" demo form whose single HTMLLabel holds paragraphs aligned center, left,
 * right and justify. The label is anchored to all four edges, so resizing the form re-lays the
 * text, including the stretched word spacing of the justified paragraph.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Demo
{
	/// <summary>
	/// Summary description for Justification.
	/// </summary>
	[DemoCategory("Content Layout")]
	[DemoName("Horizontal Justification", 1)]
	public class Justification : DemoBaseForm
	{
		private Gobicode.Win.HTMLLabel htmlLabel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the label and its markup; nothing else in the class changes them afterwards.
		/// </summary>
		public Justification()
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
			this.htmlLabel1 = new Gobicode.Win.HTMLLabel();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).BeginInit();
			this.SuspendLayout();
			// 
			// htmlLabel1
			// 
			this.htmlLabel1.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.htmlLabel1.AutoSize = false;
			this.htmlLabel1.BackColor = Color.Transparent;
			gradientFill1.Angle = 45F;
			gradientFill1.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(206)), ((System.Byte)(231)), ((System.Byte)(255))), 0F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), 1F)});
			this.htmlLabel1.BackgroundFill = gradientFill1;
			this.htmlLabel1.BorderStyle = BorderStyle.FixedSingle;
			this.htmlLabel1.Location = new Point(11, 10);
			this.htmlLabel1.Name = "htmlLabel1";
			this.htmlLabel1.Padding = new Padding(3);
			this.htmlLabel1.Size = new Size(497, 260);
			this.htmlLabel1.TabIndex = 0;
			this.htmlLabel1.TabStop = false;
			this.htmlLabel1.Text = "<p align=\"center\">Center justification</p><p align=\"left\">Left justification</p><p align=\"right\">Right justification</p>" +
				"<p align=\"justify\">Fully justified text spread across the control, spaces between words are expanded to make lines of text align with both left and right edges.<br><br>" +
				"\"The ideals which have lighted my way, and time after time have given me new courage to face life cheerfully, have been Kindness, Beauty, and Truth. The trite subjects of human efforts, possessions, outward success, luxury have always seemed to me contemptible.\"<br><b>Albert Einstein</b></p>";
			// 
			// Justification
			// 
			this.ClientSize = new Size(519, 280);
			this.Controls.Add(this.htmlLabel1);
			this.Name = "Justification";
			this.Text = "Justification";
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
