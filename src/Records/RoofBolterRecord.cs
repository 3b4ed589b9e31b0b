/*
 * Models one anchor-bolt test record. It holds identifying strings (vendor, serial, machine, pile,
 * file), project, site and position, an optional pour time, a GPS fix, sampling and sensor
 * settings, and enum classifications. It owns a list of RoofBolterTestData waveform rows, and
 * those rows, like RoofBolterPhoto, point back through RecordId. IRoofBolterRecordRepository adds
 * a lookup by SerialNo. Unlike the photo and waveform entities, its public constructor stamps
 * CreationTime itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.RoofBolter.Enums;
using Volo.Abp.Auditing;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.RoofBolter.Records;

/// <summary>
/// 预应力锚杆 - 检测记录
/// </summary>
public class RoofBolterRecord : Entity<Guid>, IMultiTenant, IHasDeletionTime, IHasCreationTime
{
    /// <summary>
    /// Under ABP's multi-tenant filter, only rows whose TenantId matches the current tenant are
    /// returned.
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// Get-only and assigned by neither constructor, so within this class's own code it keeps its
    /// default of false.
    /// </summary>
    public bool IsDeleted { get; }
    public DateTime CreationTime { get; set; }
    /// <summary>
    /// Likewise get-only and never assigned here, so it stays null in this class's own code.
    /// </summary>
    public DateTime? DeletionTime { get; }
    /// <summary>
    /// Guid of the client the record belongs to; the constructor stores it without checking.
    /// </summary>
    public Guid ClientId { get; set; }

    /// <summary>
    /// VendorId, SerialNo, MachineId, PileNo and Position are capped at 64 characters, while
    /// FileName, ProjectName and SiteName are capped at 256.
    /// </summary>
    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string VendorId { get; set; } = null!;

    /// <summary>
    /// IRoofBolterRecordRepository.GetBySerialNoAsync looks records up by this value and returns a
    /// single record or null.
    /// </summary>
    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string SerialNo { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string MachineId { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string PileNo { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Name)]
    public string FileName { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Name)]
    public string ProjectName { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Name)]
    public string SiteName { get; set; } = null!;

    [MaxLength(RoofBolterDbProperties.MaxLength_Code)]
    public string Position { get; set; } = null!;

    /// <summary>
    /// Nullable, so a record can be stored without a pour time.
    /// </summary>
    public DateTime? PourTime { get; set; }
    /// <summary>
    /// Longitude and latitude are plain doubles with no range check; GpsValid is stored alongside
    /// them as an enum.
    /// </summary>
    public RoofBolterGpsValid GpsValid { get; set; }
    public double GpsLongitude { get; set; }
    public double GpsLatitude { get; set; }
    /// <summary>
    /// A byte, so the count ranges from 0 to 255, matching the byte RoofBolterTestData.PasswayNum.
    /// </summary>
    public byte PasswayCount { get; set; }
    /// <summary>
    /// None of the numeric sampling, length, speed, filter or sensor settings is range-checked, so
    /// zero or negative values are stored as given.
    /// </summary>
    public int SamplePoints { get; set; }
    public double SampleInterval { get; set; }
    public double PrePileLen { get; set; }
    public double ExposedLen { get; set; }
    public int RodSpeed { get; set; }
    public int BarSpeed { get; set; }
    public int PileDiameter { get; set; }
    public int Aperture { get; set; }
    public int DelayPoints { get; set; }
    public int Magnification { get; set; }
    public int HighFilter { get; set; }
    public int LowFilter { get; set; }
    public RoofBolterSensorType SensorType { get; set; }
    public double SensorSensitive { get; set; }
    public RoofBolterIntegralFlag IntegralFlag { get; set; }
    public RoofBolterBoltType BoltType { get; set; }
    public RoofBolterMaterialType MaterialType { get; set; }
    public RoofBolterMortarGrade MortarGrade { get; set; }
    public RoofBolterSurroundGrade SurroundGrade { get; set; }
    public RoofBolterSampleAutoSet SampleAutoSet { get; set; }
    public RoofBolterSampleType SampleType { get; set; }
    public RoofBolterSampleModel SampleModel { get; set; }

    /// <summary>
    /// The only string on the record capped at 1024 characters (MaxLength_Text).
    /// </summary>
    [MaxLength(RoofBolterDbProperties.MaxLength_Text)]
    public string Semarks { get; set; } = null!;

    /// <summary>
    /// The constructor stores the caller's list reference rather than a copy, so later changes to
    /// that list show on the record; the parameterless constructor leaves it null.
    /// </summary>
    public List<RoofBolterTestData> TestData { get; set; } = null!;

    /// <summary>
    /// Leaves every string and TestData null and all numbers and enums at their defaults.
    /// </summary>
    protected RoofBolterRecord() { }

    /// <summary>
    /// Assigns every argument to its matching property in order, then sets CreationTime; it sets
    /// neither IsDeleted nor DeletionTime.
    /// </summary>
    public RoofBolterRecord(
        Guid id,
        Guid? tenantId,
        Guid clientId,
        string vendorId,
        string serialNo,
        string machineId,
        string pileNo,
        string fileName,
        string projectName,
        string siteName,
        string position,
        DateTime? pourTime,
        RoofBolterGpsValid gpsValid,
        double gpsLongitude,
        double gpsLatitude,
        byte passwayCount,
        int samplePoints,
        double sampleInterval,
        double prePileLen,
        double exposedLen,
        int rodSpeed,
        int barSpeed,
        int pileDiameter,
        int aperture,
        int delayPoints,
        int magnification,
        int highFilter,
        int lowFilter,
        RoofBolterSensorType sensorType,
        double sensorSensitive,
        RoofBolterIntegralFlag integralFlag,
        RoofBolterBoltType boltType,
        RoofBolterMaterialType materialType,
        RoofBolterMortarGrade mortarGrade,
        RoofBolterSurroundGrade surroundGrade,
        RoofBolterSampleAutoSet sampleAutoSet,
        RoofBolterSampleType sampleType,
        RoofBolterSampleModel sampleModel,
        string semarks,
        List<RoofBolterTestData> testData) : base(id)
    {
        TenantId = tenantId;
        ClientId = clientId;
        VendorId = vendorId;
        SerialNo = serialNo;
        MachineId = machineId;
        PileNo = pileNo;
        FileName = fileName;
        ProjectName = projectName;
        SiteName = siteName;
        Position = position;
        PourTime = pourTime;
        GpsValid = gpsValid;
        GpsLongitude = gpsLongitude;
        GpsLatitude = gpsLatitude;
        PasswayCount = passwayCount;
        SamplePoints = samplePoints;
        SampleInterval = sampleInterval;
        PrePileLen = prePileLen;
        ExposedLen = exposedLen;
        RodSpeed = rodSpeed;
        BarSpeed = barSpeed;
        PileDiameter = pileDiameter;
        Aperture = aperture;
        DelayPoints = delayPoints;
        Magnification = magnification;
        HighFilter = highFilter;
        LowFilter = lowFilter;
        SensorType = sensorType;
        SensorSensitive = sensorSensitive;
        IntegralFlag = integralFlag;
        BoltType = boltType;
        MaterialType = materialType;
        MortarGrade = mortarGrade;
        SurroundGrade = surroundGrade;
        SampleAutoSet = sampleAutoSet;
        SampleType = sampleType;
        SampleModel = sampleModel;
        Semarks = semarks;
        TestData = testData;
        // DateTime.Now is the local clock with Kind Local, and no caller-supplied creation time is
        // accepted here.
        CreationTime = DateTime.Now;
    }
}
