/*
 * Exposes a fixed set of message texts as static read-only properties, each fetching its text by
 * calling Keys.GetString with a key identical to the property name. No getter stores its result,
 * so every read repeats the lookup and returns whatever Keys yields at that moment.
 */
using System.Resources;
namespace VeldaBex.Hosting.Messager
{
	/// <summary>
	/// 通用消息提示信息
	/// 消息组成:【QH+项目模块编号+预留编号+消息参考预留编号序列号】
	/// </summary>
	internal partial class AFSMessage
	{
		/// <summary>
		/// The literal passed to GetString must match the property name character for character.
		/// Renaming the property leaves the key unchanged, and a typo in the literal looks up a
		/// different entry.
		/// </summary>
		public static string QH60407
		{
			// The returned value goes straight to the caller, with no check or fallback text.
			get{ return Keys.GetString("QH60407");}
		}
		public static string QH60501
		{
			get{ return Keys.GetString("QH60501");}
		}
		public static string QH60502
		{
			get{ return Keys.GetString("QH60502");}
		}
		public static string QH60601
		{
			get{ return Keys.GetString("QH60601");}
		}
		public static string QH60602
		{
			get{ return Keys.GetString("QH60602");}
		}
		public static string QH60603
		{
			get{ return Keys.GetString("QH60603");}
		}
		public static string QH60604
		{
			get{ return Keys.GetString("QH60604");}
		}
		public static string QH60605
		{
			get{ return Keys.GetString("QH60605");}
		}
		public static string QH60606
		{
			get{ return Keys.GetString("QH60606");}
		}
		public static string QH60607
		{
			get{ return Keys.GetString("QH60607");}
		}
		public static string QH60608
		{
			get{ return Keys.GetString("QH60608");}
		}
		public static string QH60609
		{
			get{ return Keys.GetString("QH60609");}
		}
		public static string QH80101
		{
			get{ return Keys.GetString("QH80101");}
		}
		public static string QH80102
		{
			get{ return Keys.GetString("QH80102");}
		}
		public static string QH80103
		{
			get{ return Keys.GetString("QH80103");}
		}
		public static string QH80401
		{
			get{ return Keys.GetString("QH80401");}
		}
		public static string QH80402
		{
			get{ return Keys.GetString("QH80402");}
		}
		public static string QH90001
		{
			get{ return Keys.GetString("QH90001");}
		}
		public static string QH90002
		{
			get{ return Keys.GetString("QH90002");}
		}
		public static string QH90003
		{
			// From here on, the getters qualify Keys with the class name. Inside this class that
			// names the same static member as the unqualified form above, so the lookup is
			// unchanged.
			get{ return AFSMessage.Keys.GetString("QH90003");}
		}
		public static string QH90004
		{
			get{ return AFSMessage.Keys.GetString("QH90004");}
		}
		public static string QH90005
		{
			get{ return AFSMessage.Keys.GetString("QH90005");}
		}
		public static string QH90006
		{
			get{ return AFSMessage.Keys.GetString("QH90006");}
		}
		public static string QH90007
		{
			get{ return AFSMessage.Keys.GetString("QH90007");}
		}
		public static string QH90008
		{
			get{ return AFSMessage.Keys.GetString("QH90008");}
		}
		public static string QH90009
		{
			get{ return AFSMessage.Keys.GetString("QH90009");}
		}
		public static string QH90010
		{
			get{ return AFSMessage.Keys.GetString("QH90010");}
		}
		public static string QH90011
		{
			get{ return AFSMessage.Keys.GetString("QH90011");}
		}
		public static string QH90101
		{
			get{ return AFSMessage.Keys.GetString("QH90101");}
		}
		public static string QH90301
		{
			get{ return AFSMessage.Keys.GetString("QH90301");}
		}
		public static string QH90401
		{
			get{ return AFSMessage.Keys.GetString("QH90401");}
		}
		public static string QH90601
		{
			get{ return AFSMessage.Keys.GetString("QH90601");}
		}
		public static string QH90602
		{
			get{ return AFSMessage.Keys.GetString("QH90602");}
		}
		/// <summary>
		/// QH90201 sits after QH90602, out of numeric order. Declaration order does not affect any
		/// lookup, so new codes can be added anywhere in the class.
		/// </summary>
		public static string QH90201
		{
			get{ return AFSMessage.Keys.GetString("QH90201");}
		}
	}
}
