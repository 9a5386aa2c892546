using System.Linq;

namespace VeldaBex
{
	/// <summary>
	/// Dependency resolver which bridges to IoC container
	/// </summary>
	public static class DependencyResolver
	{
		public static IDependencyResolver instance;
		private static readonly object syncObject = new object();

		/// <summary>
		/// Set current resolver
		/// </summary>
		/// <param name="resolver">The container</param>
		public static void SetResolver(IDependencyResolver resolver)
		{
			instance = resolver;
		}

		/// <summary>
		/// Resolve object from current container
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public static T GetService<T>()
		{
			lock (syncObject)
			{
				// Throws NullReferenceException when SetResolver has not been called; the lock
				// serialises every resolution call.
				return instance.GetService<T>();
			}
		}
	}
}
