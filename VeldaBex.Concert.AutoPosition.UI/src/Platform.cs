namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// 平台：其名称即对象容器的目录名（Fenvitor/Fenvitor.config）
    /// </summary>
    public enum Platform
    {
        Fenvitor
    }
}
