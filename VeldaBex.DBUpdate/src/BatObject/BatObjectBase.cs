/*
 * Base for a generated batch file. Subclasses supply its path, its working folder and optional
 * arguments, fill BatElements, then call CreateBatFile. That method writes an echo-off header and
 * all element text in ASCII to FullName, overwriting any existing file. BatCommand then runs the
 * file using these same properties.
 */
using System;
using System.IO;
using System.Text;
using VeldaBex.DBUpdate.BatObject.BatElement;

namespace VeldaBex.DBUpdate.BatObject
{
	public abstract class BatObjectBase
	{
		private BatElementCollection batElements;

		protected const string BatCommandEcho = "@echo ";

		protected const string BatCommandParameterOff = "off";
		protected const string BatCommandParameterOn = "on";

		public abstract string FullName { get; }
		public abstract string WorkingPath { get; }
		public virtual string Parameters { get; protected set; }

		internal BatElementCollection BatElements
		{
			get { return batElements; }
			set { batElements = value; }
		}

		public BatObjectBase()
		{
			this.BatElements = new BatElementCollection(4);
		}

		public virtual bool CreateBatFile()
		{
			// No elements means no file is written, and false tells the caller not to run it.
			if (this.BatElements.Count == 0)
			{
				return false;
			}

			var batContent = new StringBuilder((this.BatElements.Count) * 128);
			batContent.Append(BatCommandEcho).Append(BatCommandParameterOff).Append(Environment.NewLine);
			batContent.Append(this.BatElements.ToString());

			File.WriteAllText(this.FullName, batContent.ToString(), Encoding.ASCII);

			return true;
		}

	}
}
