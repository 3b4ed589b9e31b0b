/*
 * Repository for inspection records that adds a lookup by serial number which also loads each
 * record's waveform rows.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.RoofBolter.Records;

namespace Zalvotia.Ics.RoofBolter.EntityFrameworkCore;

/// <summary>
/// 检测记录仓储（EF Core 实现）
/// </summary>
public class EfCoreRoofBolterRecordRepository
    : EfCoreRepository<RoofBolterDbContext, RoofBolterRecord, Guid>, IRoofBolterRecordRepository
{
    public EfCoreRoofBolterRecordRepository(RoofBolterDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// 根据序列号查询记录（含波形数据）
    /// </summary>
    public async Task<RoofBolterRecord?> GetBySerialNoAsync(string serialNo)
    {
        var dbSet = await GetDbSetAsync();
        // Include loads the TestData rows in the same query. FirstOrDefaultAsync returns null when
        // no record matches. With no ordering, which of several matching records comes back is not
        // fixed.
        return await dbSet.Include(x => x.TestData).FirstOrDefaultAsync(x => x.SerialNo == serialNo);
    }
}
