/*
 * Shows one long HTMLLabel that explains the wrapping rules. Its text loads embedded images by
 * resource name, so renaming those resources breaks the images.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Demo
{
	[DemoCategory("Content Layout"), DemoName("Word Wrapping", 4)]
	public class WordWrap : DemoBaseForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// This label has AutoHeight on and is anchored left and right. Its width follows the form
		/// and its content sets its height, and the form's AutoScroll reaches any overflow.
		/// </summary>
		private Gobicode.Win.HTMLLabel htmlLabel1;

		public WordWrap()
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
			this.htmlLabel1 = new Gobicode.Win.HTMLLabel();
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).BeginInit();
			this.SuspendLayout();
			// 
			// htmlLabel1
			// 
			this.htmlLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.htmlLabel1.AutoHeight = true;
			this.htmlLabel1.AutoSize = false;
			this.htmlLabel1.BackColor = System.Drawing.Color.Transparent;
			Gobicode.Win.Gradient.GradientFill gradientFill1 = new Gobicode.Win.Gradient.GradientFill();
			gradientFill1.Angle = 45F;
			gradientFill1.BlendColors.AddRange(new Gobicode.Win.Gradient.BlendColor[] {
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(206, 231, 255), 0F),
																						  new Gobicode.Win.Gradient.BlendColor(System.Drawing.Color.FromArgb(255, 255, 255), 1F)});
			this.htmlLabel1.BackgroundFill = gradientFill1;
			this.htmlLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.htmlLabel1.Location = new System.Drawing.Point(8, 8);
			this.htmlLabel1.Name = "htmlLabel1";
			this.htmlLabel1.Padding = new System.Windows.Forms.Padding(3);
			this.htmlLabel1.Size = new System.Drawing.Size(635, 610);
			this.htmlLabel1.TabIndex = 2;
			this.htmlLabel1.TabStop = false;
			this.htmlLabel1.Text = "The HTMLLabel provides numerous ways of controlling where word wrapping can occur.<br><br>" +
				"<b>Places Where Word Wrapping Occurs</b><br/>(Assuming <font color=\"blue\"><i>AutoSize = False</i></font>)<br/>" +
				"<ul><li>On the boundaries between HTML elements, this is anywhere that an HTML tag is used.</li>" +
				"<li>Between words in text, text is split into words at each instance of a character defined by the " +
				"<font color=\"blue\"><i>WordWrapDelimiters</i></font> property.  By default, the space character ' ' is one such delimiter, " +
				"use the non-breaking space character <font color=\"blue\"><i>'&amp;nbsp;'</i></font> to include spaces that do not wrap. </li>" +
				"<li>Wherever the <b>soft hyphen</b> character <font color=\"blue\"><i>'&amp;shy;'</i></font> is used.  " +
				"The soft hyphen can be placed within words where it would be appropriate for the word to be split in two, " +
				"with the beginning remaining on the original line along with a hyphen character '-', and the remainder of the word wrapping to a new line.  " +
				"Our first image shows an HTMLLabel with a visible soft hyphen " +
				"<img src=\"resource:Demo.exe.Demo.Images.SoftHyphenEx2.png\" align=\"bottom\" title=\"This HTMLLabel contains a visible soft hyphen\"><br/>" +
				"The following image shows the same HTMLLabel which has been made wider to prevent wrapping " +
				"<img src=\"resource:Demo.exe.Demo.Images.SoftHyphenEx1.png\" align=\"bottom\" title=\"This HTMLLabel includes an invisible soft hyphen as the text does not need to be wrapped \">" +
				", note that the soft hyphen is only shown when wrapping.</li></ul><br/>" +
				"<b>Prevent Word Wrapping</b><br/>To prevent word wrapping (except where soft-hyphens are used), " +
				"enclose the not-to-be-wrapped content within <font color=\"blue\">&lt;nowrap&gt;</font> and <font color=\"blue\">&lt;/nowrap&gt;</font> tags.<br/><br/>" +
				"<b>Allow Wrapping At Any Point Within Words</b><br/>The <font color=\"blue\"><i>WrapWordsOnly</i></font> property is <i>True</i> by default, " +
				"when set <font color=\"blue\"><i>False</i></font> the HTMLLabel will split words in two at any point, " +
				"with the beginning character(s) remaining on the original line, and the remainder wrapping to a new line. " +
				"Changing this property may result in text which is vey difficult to read.<br/><br/>" +
				"<b>Truncating Words With An Ellipsis</b><br/>In the event that the HTMLLabel is too narrow to fully display a word, the word will be truncated.<br/>" +
				"If the <font color=\"blue\"><i>AutoEllipsis</i></font> property is set <font color=\"blue\"><i>True</i></font>, " +
				"the truncated word will be displayed with an ellipsis character appended '…'";
			this.htmlLabel1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			this.htmlLabel1.WordWrapDelimiters = " ,";
			// 
			// WordWrap
			// 
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(651, 730);
			this.Controls.Add(this.htmlLabel1);
			this.Name = "WordWrap";
			((System.ComponentModel.ISupportInitialize)(this.htmlLabel1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
