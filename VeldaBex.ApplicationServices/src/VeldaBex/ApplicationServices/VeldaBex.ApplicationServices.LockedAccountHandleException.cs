/*
 * Application exception for locked-account handling that carries a message and, optionally, the
 * underlying cause.
 */
using System;

namespace VeldaBex.ApplicationServices {
	public class LockedAccountHandleException : System.ApplicationException {

		public LockedAccountHandleException(string message) : base(message) { }

		public LockedAccountHandleException(string message, Exception innerEx) : base(message, innerEx) { }
	}
}
