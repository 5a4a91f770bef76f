/*
 * Shows three fixed-size HTMLLabel controls stacked in one column, one for each vertical content
 * alignment. The bottom and center labels set VerticalAlignment explicitly. All three stretch with
 * the form's width, and only the center label is also anchored to the bottom edge, so it alone
 * grows taller.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Demo
{
	[DemoCategory("Content Layout"), DemoName("Vertical Alignment", 2)]
	public class VerticalAlignment : DemoBaseForm
	{
		/// <summary>
		/// htmlLabelTop sets no VerticalAlignment, so its placement comes from the HTMLLabel
		/// default.
		/// </summary>
		private Gobicode.Win.HTMLLabel htmlLabelTop;
		private Gobicode.Win.HTMLLabel htmlLabelBottom;
		private Gobicode.Win.HTMLLabel htmlLabelCenter;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VerticalAlignment()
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
            this.htmlLabelTop = new Gobicode.Win.HTMLLabel();
            this.htmlLabelBottom = new Gobicode.Win.HTMLLabel();
            this.htmlLabelCenter = new Gobicode.Win.HTMLLabel();
            ((System.ComponentModel.ISupportInitialize)(this.htmlLabelTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.htmlLabelBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.htmlLabelCenter)).BeginInit();
            this.SuspendLayout();
            // 
            // htmlLabelTop
            // 
            this.htmlLabelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.htmlLabelTop.AutoSize = false;
            this.htmlLabelTop.BackColor = System.Drawing.Color.Transparent;
            Gobicode.Win.Gradient.GradientFill gradientFill1 = new Gobicode.Win.Gradient.GradientFill();
            gradientFill1.Angle = 45F;
            gradientFill1.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
                        new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(231)))), ((int)(((byte)(255))))), 0F),
                        new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.White, 1F)});
            this.htmlLabelTop.BackgroundFill = gradientFill1;
            this.htmlLabelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.htmlLabelTop.Location = new System.Drawing.Point(11, 10);
            this.htmlLabelTop.Name = "htmlLabelTop";
            this.htmlLabelTop.Padding = new System.Windows.Forms.Padding(3);
            this.htmlLabelTop.Size = new System.Drawing.Size(284, 59);
            this.htmlLabelTop.TabIndex = 0;
            this.htmlLabelTop.TabStop = false;
            this.htmlLabelTop.Text = "Content aligned to top of control";
            // 
            // htmlLabelBottom
            // 
            this.htmlLabelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.htmlLabelBottom.AutoSize = false;
            this.htmlLabelBottom.BackColor = System.Drawing.Color.Transparent;
            Gobicode.Win.Gradient.GradientFill gradientFill2 = new Gobicode.Win.Gradient.GradientFill();
            gradientFill2.Angle = 45F;
            gradientFill2.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
                        new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(231)))), ((int)(((byte)(255))))), 0F),
                        new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.White, 1F)});
            this.htmlLabelBottom.BackgroundFill = gradientFill2;
            this.htmlLabelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.htmlLabelBottom.Location = new System.Drawing.Point(11, 79);
            this.htmlLabelBottom.Name = "htmlLabelBottom";
            this.htmlLabelBottom.Padding = new System.Windows.Forms.Padding(3);
            this.htmlLabelBottom.Size = new System.Drawing.Size(284, 59);
            this.htmlLabelBottom.TabIndex = 1;
            this.htmlLabelBottom.TabStop = false;
            this.htmlLabelBottom.Text = "Content aligned to bottom of control";
            this.htmlLabelBottom.VerticalAlignment = Gobicode.Win.VerticalContentAlignment.Bottom;
            // 
            // htmlLabelCenter
            // 
            this.htmlLabelCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.htmlLabelCenter.AutoSize = false;
            this.htmlLabelCenter.BackColor = System.Drawing.Color.Transparent;
            Gobicode.Win.Gradient.GradientFill gradientFill3 = new Gobicode.Win.Gradient.GradientFill();
            gradientFill3.Angle = 45F;
            gradientFill3.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
                        new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(231)))), ((int)(((byte)(255))))), 0F),
                        new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.White, 1F)});
            this.htmlLabelCenter.BackgroundFill = gradientFill3;
            this.htmlLabelCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.htmlLabelCenter.Location = new System.Drawing.Point(11, 148);
            this.htmlLabelCenter.Name = "htmlLabelCenter";
            this.htmlLabelCenter.Padding = new System.Windows.Forms.Padding(3);
            this.htmlLabelCenter.Size = new System.Drawing.Size(284, 111);
            this.htmlLabelCenter.TabIndex = 2;
            this.htmlLabelCenter.TabStop = false;
            this.htmlLabelCenter.Text = "Content aligned to center of control";
            this.htmlLabelCenter.VerticalAlignment = Gobicode.Win.VerticalContentAlignment.Center;
            // 
            // VerticalAlignment
            // 
            this.ClientSize = new System.Drawing.Size(306, 271);
            this.Controls.Add(this.htmlLabelCenter);
            this.Controls.Add(this.htmlLabelBottom);
            this.Controls.Add(this.htmlLabelTop);
            this.Name = "VerticalAlignment";
            this.Text = "VerticalAlignment";
            ((System.ComponentModel.ISupportInitialize)(this.htmlLabelTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.htmlLabelBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.htmlLabelCenter)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
