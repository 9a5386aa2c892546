using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// SEM对象命令
    /// </summary>
    public abstract class SEMObjectCommand
    {
        /// <summary>
        /// SEM对象命令
        /// </summary>
        public SEMObjectCommand() : this(null) { }

        /// <summary>
        /// SEM对象命令
        /// </summary>
        /// <param name="semObject">SEM对象</param>
        public SEMObjectCommand(SEMObjectBase semObject)
        {
            // The parameterless constructor leaves SEMObject null; batch commands rely on their
            // own collections instead.
            SEMObject = semObject;
        }

        /// <summary>
        /// SEM对象
        /// </summary>
        public SEMObjectBase SEMObject { get; set; }

        /// <summary>
        /// 描述信息
        /// </summary>
        public string Hint { get; set; }

        /// <summary>
        /// 该命令使用的过滤定义
        /// </summary>
        public SEMObjectFilter FilterDefinition { get; set; }

		/// <summary>
		/// 得到SEM对象连接字符串
		/// </summary>
		/// <seealso cref="ConnectionManager.GetConnectionString"/>
		/// <returns></returns>
		public virtual string GetConnectionString()
		{
			// Overridable because commands without a SEMObject, such as the all-user query, supply
			// their own connection string.
			return ConnectionManager.GetConnectionString(SEMObject);
		}
    }
}
