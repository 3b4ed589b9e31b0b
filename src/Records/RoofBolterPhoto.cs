/*
 * Models one photo detail row of an anchor-bolt test, linked to its parent RoofBolterRecord
 * through RecordId. Like the record, it carries vendor, serial, machine and pile identifiers,
 * along with the file name, test type, picture format, time and type, remarks and an optional
 * image URL. It implements ABP's multi-tenant, deletion-time and creation-time interfaces, but
 * IsDeleted and DeletionTime are get-only, so code can set them only through the constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.RoofBolter.Enums;
using Volo.Abp.Auditing;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.RoofBolter.Records;

/// <summary>
/// 预应力锚杆 - 施工图片（明细）
/// </summary>
public class RoofBolterPhoto : Entity<Guid>, IMultiTenant, IHasDeletionTime, IHasCreationTime
{
    /// <summary>
    /// Under ABP's multi-tenant filter, queries return only rows whose TenantId matches the current
    /// tenant.
    /// </summary>
    public Guid? TenantId { get; set; }
    
    /// <summary>
    /// Get-only; the parameterless constructor leaves it false and DeletionTime null.
    /// </summary>
    public bool IsDeleted { get; }
    public DateTime CreationTime { get; set; }
    public DateTime? DeletionTime { get; }
    /// <summary>
    /// Holds the owning RoofBolterRecord's Id; nothing here checks that such a record exists.
    /// </summary>
    public Guid RecordId { get; set; }

    /// <summary>
    /// VendorId, SerialNo, MachineId and PileNo are capped at 64 characters (MaxLength_Code), and
    /// FileName at 256 (MaxLength_Name).
    /// </summary>
    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string VendorId { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string SerialNo { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string MachineId { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string PileNo { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Name)]
    public string FileName { get; set; } = null!;

    public RoofBolterTestType TestType { get; set; }
    /// <summary>
    /// PicFormat and Remarks carry no MaxLength attribute, unlike the identifiers above.
    /// </summary>
    public string PicFormat { get; set; } = null!;
    public DateTime PicTime { get; set; }
    public RoofBolterPicType PicType { get; set; }
    public string Remarks { get; set; } = null!;
    /// <summary>
    /// The only nullable string on this entity, so a photo row may exist without a URL.
    /// </summary>
    public string? ImageUrl { get; set; }

    protected RoofBolterPhoto() { }

    /// <summary>
    /// Copies every argument to the property of the same name, including creationTime, isDeleted
    /// and deletionTime, so callers supply these audit values rather than the entity deriving them.
    /// </summary>
    public RoofBolterPhoto(
        Guid id, 
        Guid? tenantId, 
        bool isDeleted,
        DateTime creationTime,
        DateTime? deletionTime,
        Guid recordId,
        string vendorId, 
        string serialNo, 
        string machineId, 
        string pileNo, 
        string fileName, 
        RoofBolterTestType testType, 
        string picFormat, 
        DateTime picTime, 
        RoofBolterPicType picType, 
        string remarks,
        string? imageUrl) 
        : base(id)
    {
        TenantId = tenantId;
        IsDeleted = isDeleted;
        CreationTime = creationTime;
        DeletionTime = deletionTime;
        RecordId = recordId;
        VendorId = vendorId;
        SerialNo = serialNo;
        MachineId = machineId;
        PileNo = pileNo;
        FileName = fileName;
        TestType = testType;
        PicFormat = picFormat; 
        PicTime = picTime; 
        PicType = picType; 
        Remarks = remarks;
        ImageUrl = imageUrl;
    }
}
