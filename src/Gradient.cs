/*
 * Shows a "Misc" demo form that pairs a FilteredHTMLLabel with a PropertyGrid. The label has a
 * three-stop background gradient and a six-stop foreground gradient. The grid's SelectedObject is
 * that label, so edits in the grid are applied directly to the label's fills and text.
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
	/// Summary description for Gradient.
	/// </summary>
	[DemoName("Gradient Fill", 3)]
	[DemoCategory("Misc")]
	public class Gradient : DemoBaseForm
	{
		/// <summary>
		/// Docked to the bottom, so the label above it, which is anchored on all sides, takes the
		/// remaining height as the form resizes.
		/// </summary>
		private PropertyGrid propertyGrid1;
		private FilteredHTMLLabel filteredHtmlLabel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Gradient()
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
			this.propertyGrid1 = new PropertyGrid();
			this.filteredHtmlLabel1 = new FilteredHTMLLabel();
			((System.ComponentModel.ISupportInitialize)(this.filteredHtmlLabel1)).BeginInit();
			this.SuspendLayout();
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Dock = DockStyle.Bottom;
			this.propertyGrid1.Location = new Point(0, 197);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.SelectedObject = this.filteredHtmlLabel1;
			this.propertyGrid1.Size = new Size(394, 129);
			this.propertyGrid1.TabIndex = 0;
			this.propertyGrid1.ToolbarVisible = false;
			// 
			// filteredHtmlLabel1
			// 
			this.filteredHtmlLabel1.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.filteredHtmlLabel1.AutoSize = false;
			this.filteredHtmlLabel1.BackColor = SystemColors.Control;
			gradientFill1.Angle = 119.2009F;
			gradientFill1.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(176)), ((System.Byte)(216)), ((System.Byte)(255))), 0F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(193)), ((System.Byte)(255)), ((System.Byte)(193))), 0.5F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))), 1F)});
			this.filteredHtmlLabel1.BackgroundFill = gradientFill1;
			this.filteredHtmlLabel1.BorderStyle = BorderStyle.FixedSingle;
			gradientFill2.Angle = 36.00474F;
			gradientFill2.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(174)), ((System.Byte)(0)), ((System.Byte)(0))), 0F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(174)), ((System.Byte)(56)), ((System.Byte)(0))), 0.1781818F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(182)), ((System.Byte)(182)), ((System.Byte)(1))), 0.3818183F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(0)), ((System.Byte)(138)), ((System.Byte)(35))), 0.5563634F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(0)), ((System.Byte)(74)), ((System.Byte)(149))), 0.7418182F),
																						   new Gobicode.Win.Gradient.BlendColor(Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))), 1F)});
			this.filteredHtmlLabel1.ForegroundFill = gradientFill2;
			this.filteredHtmlLabel1.Location = new Point(8, 8);
			this.filteredHtmlLabel1.Name = "filteredHtmlLabel1";
			this.filteredHtmlLabel1.Padding = new Padding(3);
			this.filteredHtmlLabel1.Size = new Size(378, 179);
			this.filteredHtmlLabel1.TabIndex = 2;
			this.filteredHtmlLabel1.TabStop = false;
			this.filteredHtmlLabel1.Text = "<p align=\"justify\">Multi-color linear gradient fills can be applied to the control's background and text.  " +
				"Text must be rendered using GDI+ for the <i>ForgroundFill</i> gradient to appear, hence <i>UseCompatibleTextRending</i> must be <i>true</i>.<br><br>" +
				"A graphical designer for editing GradientFill objects can be accessed via the property grid.<br></p>";
			this.filteredHtmlLabel1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			// 
			// Gradient
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(394, 326);
			this.Controls.Add(this.filteredHtmlLabel1);
			this.Controls.Add(this.propertyGrid1);
			this.Name = "Gradient";
			this.Text = "Gradient";
			((System.ComponentModel.ISupportInitialize)(this.filteredHtmlLabel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
