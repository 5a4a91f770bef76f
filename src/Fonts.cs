/*
 * Demo form that shows one HTML label whose markup uses nested font tags to vary face, color and
 * size. The label is anchored on all four sides, so it stretches with the form. The constructor
 * builds it through InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Demo
{
	[DemoName("Font Control", 2)]
	[DemoCategory("HTML Text Formatting")]
    public class Fonts : DemoBaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private Gobicode.Win.HTMLLabel htmlLabel1;

		public Fonts()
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
			// Managed parts are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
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
            this.htmlLabel1.Name = "htmlLabel1";
            this.htmlLabel1.Padding = new System.Windows.Forms.Padding(3);
            this.htmlLabel1.Size = new System.Drawing.Size(620, 318);
            this.htmlLabel1.TabIndex = 1;
            this.htmlLabel1.TabStop = false;
            this.htmlLabel1.Text = @"The Pribetra HTMLLabel can display text consisting of many fonts and sizes, the HTMLLabel controls the position of text so that words within a line all sit on the same base line.<br>The font <font face=""Impact"">face, <font color=""blue"">color</font> and <font size=""14pt"">size</font></font> can all be controlled using the <font color=""green"">&lt;font&gt;</font> tag, such as:<br><font face=""Courier New""><font color=""green"">&lt;font face=""Impact"" color=""blue"" size=""14pt""&gt;</font>text to appear in 'Impact' font, blue &amp; 14 points<font color=""green"">&lt;/font&gt;</font></font>";
            this.htmlLabel1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // Fonts
            // 
            this.ClientSize = new System.Drawing.Size(637, 335);
            this.Controls.Add(this.htmlLabel1);
            this.Name = "Fonts";
            this.Text = "Fonts";
            ((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
    }
}
