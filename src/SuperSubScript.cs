/*
 * Demo form whose single HTML label shows sup and sub tags, including nested levels. The label
 * stays anchored top-left at a fixed size. The constructor builds it, and Dispose frees the
 * container before the base form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Demo
{
	[DemoName("Superscript & Subscript",3)]
	[DemoCategory("HTML Text Formatting")]
    public class SuperSubScript : DemoBaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Gobicode.Win.HTMLLabel htmlLabel1;

		public SuperSubScript()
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Sits outside the disposing check so the base form cleans up on both paths.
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
            this.htmlLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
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
            this.htmlLabel1.Size = new System.Drawing.Size(408, 152);
            this.htmlLabel1.TabIndex = 0;
            this.htmlLabel1.TabStop = false;
            this.htmlLabel1.Text = @"The Pribetra HTMLLabel supports both <sup>Superscript</sup> and <sub>Subscript</sub> via the <font color=""green"">&lt;sup&gt;</font> and <font color=""green"">&lt;sub&gt;</font> HTML tags. <br>Even<sup>multiple<sup>levels</sup></sup> can<sub>be<sub>applied.</sub></sub> using nested tags.";
            // 
            // SuperSubScript
            // 
            this.ClientSize = new System.Drawing.Size(521, 276);
            this.Controls.Add(this.htmlLabel1);
            this.Name = "SuperSubScript";
            this.Text = "SuperSubScript";
            ((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
    }
}
