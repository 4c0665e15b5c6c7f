// Stand-in for QuickBooks and its SDK (QBFC10Lib), which can't be had here: the SDK types that the
// importer uses and src/QBFC10Lib doesn't hold, with only the members that it calls.
namespace QBFC10Lib
{
	public interface IQBBase
	{
	}

	public interface IBasicPropertyType
	{
	}

	/// <summary>
	/// QBFC's ENOpenMode also has single-user and multi-user modes, which this stub leaves out; its
	/// BeginSession ignores the mode.
	/// </summary>
	public enum ENOpenMode { omDontCare }

	public enum ENRqOnError { roeContinue }

	public enum ENMatchCriterion { mcContains }

	public enum ENBillableStatus { bsBillable, bsNotBillable }

	public enum ENUseTimeDataToCreatePaychecks { utdtcpUseTimeData, utdtcpDoNotUseTimeData }

	public interface IMsgSetRequest
	{
		MsgSetAttributes Attributes { get; }
		void AppendHostQueryRq();
		ICustomerQuery AppendCustomerQueryRq();
		IEntityQuery AppendEntityQueryRq();
		IItemServiceQuery AppendItemServiceQueryRq();
		IPayrollItemWageQuery AppendPayrollItemWageQueryRq();
		IClassQuery AppendClassQueryRq();
		ITimeTrackingQuery AppendTimeTrackingQueryRq();
		ITimeTrackingAdd AppendTimeTrackingAddRq();
	}

	public interface IMsgSetResponse
	{
		IResponseList ResponseList { get; }
	}

	public interface IHostRet : IQBBase
	{
		IBSTRList SupportedQBXMLVersionList { get; }
	}

	public interface IBSTRList
	{
		int Count { get; }
		string GetAt(int index);
		void Add(string val);
	}

	public interface ICustomerQuery : IQBBase
	{
		IORListQuery ORCustomerListQuery { get; }
	}

	public interface IEntityQuery : IQBBase
	{
		IORListQuery ORListQuery { get; }
		IBSTRList IncludeRetElementList { get; }
	}

	public interface IItemServiceQuery : IQBBase
	{
		IORListQuery ORListQuery { get; }
	}

	public interface IClassQuery : IQBBase
	{
		IORListQuery ORListQuery { get; }
	}

	public interface IORListQuery : IQBBase
	{
		IBSTRList FullNameList { get; }
	}

	public interface IOREntityRetList : IQBBase
	{
		IOREntityRet GetAt(int index);
	}

	public interface IOREntityRet : IQBBase
	{
		EmployeeRet EmployeeRet { get; }
	}

	public interface IORDateRangeFilter : IQBBase
	{
		ITxnDateRangeFilter TxnDateRangeFilter { get; }
	}

	public interface IORTimeTrackingEntityFilter : IQBBase
	{
		IBSTRList FullNameList { get; }
	}
}
