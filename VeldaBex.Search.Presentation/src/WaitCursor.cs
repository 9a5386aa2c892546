/*
 * Shows a wait cursor from construction until Dispose or RestoreCursor, then puts a default cursor
 * back, as in a using block. Without a control it sets Cursor.Current; with one it sets the Cursor
 * of that control's top-level control. RestoreCursor does its work only once, and the finalizer
 * calls it if Dispose never ran.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation
{
	public sealed class WaitCursor : IDisposable
	{
		private Cursor defaultCursor;
		private Control cursorInThisControl;
		private bool isRestored;

		public WaitCursor() : this(Cursors.WaitCursor, Cursors.Default)
		{
		}

		public WaitCursor(Cursor waitCursor) : this(waitCursor, Cursors.Default)
		{
		}

		/// <summary>
		/// The initializer is always replaced, because every constructor assigns waitCursor.
		/// </summary>
		Cursor waitCursor = Cursors.WaitCursor;
		public WaitCursor(Cursor waitCursor, Cursor defaultCursor)
		{
			this.waitCursor = waitCursor;
			this.defaultCursor = defaultCursor;

			this.ShowWaitCursor();
		}

		public WaitCursor(Control cursorInThisControl) : this(cursorInThisControl, Cursors.WaitCursor, Cursors.Default)
		{
		}

		public WaitCursor(Control cursorInThisControl, Cursor waitCursor) :
			this(cursorInThisControl, waitCursor, Cursors.Default)
		{
		}

		public WaitCursor(Control cursorInThisControl, Cursor waitCursor, Cursor defaultCursor)
		{
			this.waitCursor = waitCursor;
			this.defaultCursor = defaultCursor;

			// The cursor goes on the top-level control so it covers the whole window. If
			// TopLevelControl is null, the Cursor.Current branch is used instead.
			this.cursorInThisControl = cursorInThisControl.TopLevelControl;
			this.ShowWaitCursor();
		}

		~WaitCursor()
		{
			// Runs only when Dispose was never called, because Dispose suppresses finalization.
			this.RestoreCursor();
		}

		public void RestoreCursor()
		{
			// The flag stops a second restore, whether from Dispose and the finalizer both running
			// or from repeated calls.
			if (!isRestored)
			{
				isRestored = true;
				if (this.cursorInThisControl == null)
				{
					Cursor.Current = this.defaultCursor;
					return;
				}

                Action action = delegate()
                                    {
                                        this.cursorInThisControl.Cursor = this.defaultCursor;
                                    };

                // The finalizer runs on its own thread, so setting the cursor on that path is
                // passed to the control's UI thread through Invoke.
                if(this.cursorInThisControl.InvokeRequired)
                {
                    this.cursorInThisControl.Invoke(action);
                }else
                {
                    action();
                }
                
                
			}
		}

		public void Dispose()
		{
			this.RestoreCursor();
			// The cursor is already restored at this point, so the finalizer would add nothing.
			GC.SuppressFinalize(this);
		}

		private void ShowWaitCursor()
		{
			if (this.cursorInThisControl == null)
			{
				Cursor.Current = this.waitCursor;
				return;
			}
			this.cursorInThisControl.Cursor = this.waitCursor;
		}

	}
}
