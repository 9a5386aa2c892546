using System;

namespace VeldaBex.Shared
{
    /// <summary>
    /// 定义Excel版本枚举值
    /// </summary>
    public enum ExcelVersion
    {
        /// <summary>
        /// 不支持的Excel版本
        /// </summary>
        None        =0X001, 

        /// <summary>
        /// xls的Excel类型
        /// </summary>
        OldVersion       =0X002,

        /// <summary>
        /// 97版本Excel类型
        /// </summary>
        Excel97     =0X008, 

        /// <summary>
        /// 2000版本
        /// </summary>
        Excel2000   =0X009, 

        /// <summary>
        /// XP版本
        /// </summary>
        ExcelXp     =0X00A,

        /// <summary>
        /// 2003版本
        /// </summary>
        Excel2003   =0X00B, 

        /// <summary>
        /// 2007和更新(xlsx)
        /// </summary>
        Excel2007   =0X00C, 

        /// <summary>
        /// 2010版本
        /// </summary>
        Excel2010   =0X00E
    }

    /// <summary>Define the serializing type that StateManager used.</summary>
    public enum SerializedFormat
    {
        /// <summary>Use Binary Serializing which serialize object as CLR object.</summary>
        Binary,
        
        /// <summary>Use String Serialzining which serialize object as xml or other.</summary>
        Document
    }
}
