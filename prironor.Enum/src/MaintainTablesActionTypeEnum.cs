/*
 * Table maintenance actions numbered 0 to 5, with alias names that reuse them.
 */
namespace prironor.Enum
{
    public enum MaintainTablesActionTypeEnum
    {
        None = 0,
        Check = 1,
        CheckAndRepair = 2,
        Optimize = 3,
        RunScript = 4,
        SendErrorLogs = 5,

        // Other names the callers use for the members above.
        Repair = CheckAndRepair,
        ActionRunSupportScript = RunScript,
        ActionSendLogs = SendErrorLogs,
        ActionCheck = Check,
        ActionCheckRepair = CheckAndRepair,
        ActionOptimize = Optimize,
    }
}
