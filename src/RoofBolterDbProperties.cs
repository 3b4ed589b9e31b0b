namespace Zalvotia.Ics.RoofBolter;

/// <summary>
/// 预应力锚杆 - 数据库属性定义
/// </summary>
public static class RoofBolterDbProperties
{
    /// <summary>
    /// 连接字符串名称
    /// </summary>
    public const string ConnectionStringName = "RoofBolter";
    
    /// <summary>
    /// 表名前缀
    /// </summary>
    public static string DbTablePrefix { get; set; } = "Ics";

    /// <summary>
    /// Schema名称（如需要）
    /// </summary>
    public static string? DbSchema { get; set; } = null;
    
    // 常用字段长度定义
    public const int MaxLength_Code = 64;
    /// <summary>
    /// Name and free-text columns are capped at 256 and 1024 characters; the record, photo and
    /// client entities use these through MaxLength, so changing a value changes every mapped column
    /// that uses it.
    /// </summary>
    public const int MaxLength_Name = 256;
    public const int MaxLength_Text = 1024;
}
