/*
 * Introductory demo form with one HTML label whose markup mixes blur effects, aligned paragraphs,
 * an embedded resource image and a bulleted feature list. The label stretches on all sides, and
 * the form scales by font.
 */
using System.Windows.Forms;

namespace Demo
{
	[DemoName("Overview", 1)]
	[DemoCategory("Overview")]
    public class Overview : DemoBaseForm
	{
        private Gobicode.Win.HTMLLabel htmlLabel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		public Overview()
		{
			InitializeComponent();
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the explicit disposal path frees the container; base.Dispose runs either way.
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
            this.htmlLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.htmlLabel1.AutoSize = false;
            this.htmlLabel1.BackColor = System.Drawing.Color.Transparent;
            gradientFill1.Angle = 45F;
            gradientFill1.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
            new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(231)))), ((int)(((byte)(255))))), 0F),
            new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), 1F)});
            this.htmlLabel1.BackgroundFill = gradientFill1;
            this.htmlLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.htmlLabel1.Location = new System.Drawing.Point(8, 8);
            this.htmlLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.htmlLabel1.Name = "htmlLabel1";
            this.htmlLabel1.Padding = new System.Windows.Forms.Padding(3);
            this.htmlLabel1.Size = new System.Drawing.Size(506, 374);
            this.htmlLabel1.TabIndex = 2;
            this.htmlLabel1.TabStop = false;
            this.htmlLabel1.Text = @"<blur color=""darkgray"" radius=""5"" xoffset=""4"" yoffset=""4""><p align=""center""><big><b>HTMLLabel for Windows Forms</b></big></p></blur><p align=""justify""><img src=""resource:Demo.exe.Demo.HTMLLabelLogo.png"" align=""right"" border=""1"" hspace=""3"" vspace=""3"">Pribetra’s HTMLLabel control brings the power of HTML to Windows Forms, providing unique text and image formatting facilities. The control parses it's <i>Text</i> field, processing standard HTML tags such as <font face=""Courier New"" color=""green"">&lt;font&gt;</font> and <font face=""Courier New"" color=""green"">&lt;img&gt;</font> then updates its display accordingly.</p><p><b>Features</b><br>&#8226; Use standard HTML tags to achieve rich text formatting<br>&#8226; C# Managed code with no browser dependency<br>&#8226; Full text justification<br>&#8226; Superscript &amp; subscript<br>&#8226; In-line images<br>&#8226; Multi-color gradients for the control's background &amp; text<br>&#8226; Render HTML to any Graphics surface<br>&#8226; Choice of GDI+ or GDI text rendering <small>(GDI only supported in .NET Framework 2.0 and later)</small><br>&#8226; <blur color=""yellowgreen"">Glowing, </blur><blur color=""black"" radius=""2""><font color=""transparent"">blurred</font></blur> and <blur color=""darkgray"" xoffset=""3"" yoffset=""3"">shadowed text</blur>, all possible using Gaussian Blurring</p>";
            // 
            // Overview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 390);
            this.Controls.Add(this.htmlLabel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Overview";
            this.Text = "Overview";
            ((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
    }
}
