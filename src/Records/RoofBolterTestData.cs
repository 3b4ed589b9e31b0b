/*
 * Models one waveform sample row of a test record. RecordId links it to RoofBolterRecord,
 * PasswayNum is a byte like the record's PasswayCount, SampleTime stamps the sample, and WaveData
 * holds the waveform as a string.
 */
using System;
using Volo.Abp.Auditing;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.RoofBolter.Records;

/// <summary>
/// 预应力锚杆 - 波形数据
/// </summary>
public class RoofBolterTestData : Entity<Guid>, IMultiTenant, IHasDeletionTime, IHasCreationTime
{
    public Guid? TenantId { get; set; }

    public bool IsDeleted { get; }
    public DateTime CreationTime { get; set; }
    public DateTime? DeletionTime { get; }
    public Guid RecordId { get; set; }
    public DateTime SampleTime { get; set; }
    public byte PasswayNum { get; set; }
    public string WaveData { get; set; } = null!;

    protected RoofBolterTestData() { }

    /// <summary>
    /// Does not set CreationTime, so it stays at default(DateTime) unless it is assigned later.
    /// </summary>
    public RoofBolterTestData(
        Guid id, 
        Guid? tenantId, 
        Guid recordId,
        DateTime sampleTime, 
        byte passwayNum, 
        string waveData) : base(id)
    {
        TenantId = tenantId;
        RecordId = recordId;
        SampleTime = sampleTime;
        PasswayNum = passwayNum; 
        WaveData = waveData;
    }
}
