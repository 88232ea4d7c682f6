// Stand-in for DevExpress XtraScheduler (not the DevExpress product): the namespace that
// ContactData names; a namespace is seen from another assembly only when it holds a type, so it
// holds this one until the scheduler's members come with the calendar.
namespace DevExpress.XtraScheduler
{
    internal static class SchedulerNamespace
    {
    }
}
