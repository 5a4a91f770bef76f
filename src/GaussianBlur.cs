/*
 * Shows a "Misc" demo form holding one HTMLLabel whose markup uses blur tags, with color, radius
 * and x and y attributes, for blurred, glowing and shadowed text. The constructor builds
 * everything through InitializeComponent, and Dispose frees the designer container before the form
 * itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Gobicode.Win;
using Gobicode.Win.Gradient;

namespace Demo
{
	/// <summary>
	/// Summary description for GaussianBlur.
	/// </summary>
	[DemoName("Gaussian Blur", 4)]
	[DemoCategory("Misc")]
	public class GaussianBlur : DemoBaseForm
	{
		/// <summary>
		/// Anchored to all four edges, so it resizes with the form.
		/// </summary>
		private Gobicode.Win.HTMLLabel htmlLabel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GaussianBlur()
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
			this.htmlLabel1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			this.htmlLabel1.Location = new Point(8, 8);
			this.htmlLabel1.Name = "htmlLabel1";
			this.htmlLabel1.Padding = new Padding(3);
			this.htmlLabel1.Size = new Size(441, 294);
			this.htmlLabel1.TabIndex = 2;
			this.htmlLabel1.TabStop = false;
			this.htmlLabel1.Text = "<div bgcolor=\"navy\" align=\"center\"><font size=\"18\" color=\"navy\"><b><blur color=\"white\" radius=\"5\">Gaussian Blurring</blur></b></font></div><br>" +
				"Gobicode's specially optimized <i><blur color=\"blue\">Gaussian Blur</blur></i> algorithm is used to create <blur color=\"black\"  radius=\"2\"><font color=\"transparent\">blurred text</font></blur>, " +
				"<blur>glowing text</blur> and even <blur radius=\"2\" color=\"gray\" x=\"3\" y=\"3\">shadowed text.</blur><br><br>" +
				"The amount of blurring is controlled using the <i>radius</i> attribute, larger values increase the blurring but also require more resources to compute.  Increasing the blur radius has the following effect: <br>" +
				"<font color=\"transparent\"><blur radius=\"1\" color=\"black\">1, </blur><blur radius=\"2\" color=\"black\">2, </blur><blur radius=\"3\" color=\"black\">3, </blur><blur radius=\"4\" color=\"black\">4, </blur><blur radius=\"5\" color=\"black\">5, </blur></font> etc.<br><br>";
			this.htmlLabel1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			// 
			// GaussianBlur
			// 
			this.ClientSize = new Size(457, 311);
			this.Controls.Add(this.htmlLabel1);
			this.Name = "GaussianBlur";
			this.Text = "Images";
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
