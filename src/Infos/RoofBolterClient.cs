/*
 * Defines the per-tenant client configuration aggregate, which holds a required name and code plus
 * an optional password and remark. It inherits creation, modification and soft-delete audit fields
 * from ABP's FullAuditedAggregateRoot. Implementing IMultiTenant lets ABP's tenant filter scope
 * queries by TenantId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.RoofBolter.Infos;

/// <summary>
/// 客户端配置
/// </summary>
public class RoofBolterClient : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    /// <summary>
    /// 租户标识 (null表示SaaS宿主端)
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 客户端名称
    /// </summary>
    [Required]
    [MaxLength(RoofBolterDbProperties.MaxLength_Name)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// 终端编码
    /// </summary>
    [Required]
    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string Code { get; set; } = null!;

    /// <summary>
    /// 终端密码
    /// </summary>
    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string? Password { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [MaxLength(RoofBolterDbProperties.MaxLength_Text)]
    public string? Remark { get; set; }

    /// <summary>
    /// Parameterless and protected, so outside code must use the public constructor, while
    /// reflection-based materialization can still create instances.
    /// </summary>
    protected RoofBolterClient() { }

    /// <summary>
    /// Stores its arguments as given; the Required and MaxLength attributes are not checked by the
    /// constructor itself.
    /// </summary>
    public RoofBolterClient(
        Guid id, 
        Guid? tenantId,
        string name, 
        string code, 
        string? password, 
        string? remark) : base(id)
    {
        TenantId = tenantId;
        Name = name;
        Code = code;
        Password = password;
        Remark = remark;
    }
}
