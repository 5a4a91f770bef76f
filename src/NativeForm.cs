using System;
using System.Windows.Forms;

namespace Gobicode
{
	/// <summary>
	/// Listens on the parent form's window and keeps its caption drawn active while the embedded
	/// child form has the focus. The window is let go when the parent's or the child's handle is
	/// destroyed.
	/// </summary>
	internal class NativeForm : NativeWindow
	{
		private readonly Form m_Parent;
		private readonly Form m_Child;

		public NativeForm(Form parent, Form child)
		{
			m_Parent = parent;
			m_Child = child;
			m_Parent.HandleDestroyed += OnHandleDestroyed;
			m_Child.HandleDestroyed += OnHandleDestroyed;
			AssignHandle(parent.Handle);
		}

		private void OnHandleDestroyed(object sender, EventArgs e)
		{
			m_Parent.HandleDestroyed -= OnHandleDestroyed;
			m_Child.HandleDestroyed -= OnHandleDestroyed;
			ReleaseHandle();
		}

		protected override void WndProc(ref Message m)
		{
			// The parent is told to draw its caption active while the focus is inside the child.
			if (m.Msg == NativeMethods.WM_NCACTIVATE && m.WParam == IntPtr.Zero && m_Child.ContainsFocus)
			{
				m.WParam = new IntPtr(1);
			}
			base.WndProc(ref m);
		}
	}
}
