/*
 * Renders HTML-markup strings as owner-drawn ListBox items through one HTMLLabel that is never
 * added to the form. MeasureItem and DrawItem both load an item's string into that shared label
 * before use, so each handler must set Text first.
 */
using Gobicode.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Demo
{
 [DemoName("RenderTo Method", 2), DemoCategory("Misc")]
	public class RenderTo : DemoBaseForm
  {
    private ListBox listBox1;
    private Gobicode.Win.HTMLLabel myHTMLLabel;
    private System.ComponentModel.Container components;

    public RenderTo()
    {
      myHTMLLabel = new Gobicode.Win.HTMLLabel();
      // Do not adjust the width of the control to the width of the text:
      myHTMLLabel.AutoSize = false;
      myHTMLLabel.Font = this.Font;
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
      //
      // listBox1
      //
      this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.listBox1.Items.AddRange(new object[] {
                                                  "<font color=\"Blue\">This is a ListBox with it's content rendered using a <b>HTMLLabel</b></font>",
                                                  "Different <big>size <big>text</big></big>",
                                                  "<b>Bold <u>Underline <i>Italic &amp; <s>Strikethrough</s></i></u></b>",
                                                  "<sup>super</sup> script",
                                                  "<sub>sub</sub> script"});
      this.listBox1.Location = new System.Drawing.Point(8, 8);
      this.listBox1.Name = "listBox1";
      this.listBox1.Size = new System.Drawing.Size(264, 226);
      this.listBox1.TabIndex = 0;
      this.listBox1.DrawItem += listBox1_DrawItem;
      this.listBox1.MeasureItem += listBox1_MeasureItem;
      //
      // RenderTo
      //
      this.ClientSize = new System.Drawing.Size(383, 347);
      this.Controls.Add(this.listBox1);
      this.Name = "RenderTo";
      this.Text = "RenderTo";
      this.ResumeLayout(false);
    }

    private void listBox1_MeasureItem(object sender, MeasureItemEventArgs e)
    {
      myHTMLLabel.Text = listBox1.Items[e.Index] as string;
      // Fixing the width to the list's client width lets the label wrap long text and report the
      // resulting height.
      Size mySize = myHTMLLabel.GetRenderSize((sender as ListBox).ClientSize.Width);
      e.ItemHeight = mySize.Height + 2; // Add a Border
    }

    private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
    {
      e.DrawBackground();
      // WinForms can raise DrawItem with index -1, for example on an empty list, so only the
      // background is drawn then.
      if (e.Index >= 0)
      {
        myHTMLLabel.Text = (sender as ListBox).Items[e.Index] as string;
        myHTMLLabel.RenderTo(e.Graphics, e.Bounds);
      }
    }
  }
}
