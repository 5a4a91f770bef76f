using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gobicode; 

namespace Demo
{
	[ToolboxItem(false)]
	public class DemoBaseForm : System.Windows.Forms.Form 
	{

		private System.ComponentModel.Container components = null;
		private NativeForm ParentWindow;

		private bool m_Moveable = false;

		    
		/// <summary>
		/// Borderless child window rather than a top-level form, shown as soon as it is built.
		/// </summary>
		public DemoBaseForm() 
		{
			InitializeComponent();

			TopLevel = false;			
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.None;

			base.Show();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// DemoBaseForm
			// 
			this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		}

		#endregion

		[DefaultValue(false)]
		[Category("Behavior")]
		[Description("Allows the form to be moved.")]
		public bool Moveable 
		{
			get { return m_Moveable; }
			set { m_Moveable = value; }
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// When locked, system-menu moves and caption drags are swallowed so the window cannot
			// be dragged.
			if (!m_Moveable)
			{
				if (m.Msg == NativeMethods.WM_SYSCOMMAND)
				{
					// The system uses the four low-order bits of the command itself.
					if ((m.WParam.ToInt32() & 0xFFF0) == NativeMethods.SC_MOVE)
					{
						return;
					}
				}
				else if (m.Msg == NativeMethods.WM_NCLBUTTONDOWN
					&& m.WParam.ToInt32() == NativeMethods.HTCAPTION)
				{
					return;
				}
			}
			
			base.WndProc(ref m);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// ParentWindow is replaced on every visibility change while the form has a parent; the
			// one it replaces lets the parent's window go.
			if(Parent != null)
			{
				if (ParentWindow != null)
				{
					ParentWindow.ReleaseHandle();
				}
				ParentWindow = new NativeForm(ParentForm, this);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			foreach (Control c in Controls)
			{
				if (c is Form)
				{
					Form f = c as Form;
					if (f.WindowState == FormWindowState.Maximized)
					{
						// Maximized children fill this form less one caption height; with
						// SWP_NOZORDER the -2 handle is ignored, so only the size changes.
						NativeMethods.SetWindowPos(f.Handle, new IntPtr(-2), 0, 0, this.Width, this.Height - SystemInformation.CaptionHeight, Convert.ToUInt32(NativeMethods.SWP_NOMOVE | NativeMethods.SWP_NOZORDER));
					}
				}
			}
		}

	}
}
