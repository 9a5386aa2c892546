/*
 * Holds a requested Panel2MinSize until the first Size assignment, then applies it to the base
 * SplitContainer; before that, the getter returns the held value.
 */
using System.Windows.Forms;
using System.Drawing;

namespace VeldaBex.Concert.Design {
	public class SEMObjectSplitContainer : SplitContainer {
		int panel2MinSize;
		bool isSized;

		public SEMObjectSplitContainer()
			: base() {
			panel2MinSize = base.Panel2MinSize;
		}

		public new int Panel2MinSize {
			get {
				return this.isSized ? base.Panel2MinSize : this.panel2MinSize;
			}
			set {
				this.panel2MinSize = value;
				if (this.isSized)
					base.Panel2MinSize = this.panel2MinSize;
			}
		}

		public new Size Size {
			get {
				return base.Size;
			}
			set {
				base.Size = value;
				if (!isSized) {
					isSized = true;
					// A zero held value is not reapplied, leaving the base minimum as it is.
					if (this.panel2MinSize != 0)
						this.Panel2MinSize = this.panel2MinSize;
				}
			}
		}
	}
}
