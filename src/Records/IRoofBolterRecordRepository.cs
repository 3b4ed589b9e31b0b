using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.RoofBolter.Records;

/// <summary>
/// 检测记录仓储接口
/// </summary>
public interface IRoofBolterRecordRepository : IRepository<RoofBolterRecord, Guid>
{
    /// <summary>
    /// 根据序列号查询记录
    /// </summary>
    Task<RoofBolterRecord?> GetBySerialNoAsync(string serialNo);
}
