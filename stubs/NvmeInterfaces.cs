// Stand-in for the NVMe device library's interfaces: the wrapper only holds pointers to them, so
// each is an opaque type.
namespace torritix.deviceq.nvme
{
    internal struct IHealthInfo
    {
        internal struct ICriticalWarning
        {
        }

        internal struct IEnduranceGroupCriticalWarningSummary
        {
        }
    }

    internal struct ICustomizedHealthInfo
    {
    }
}
