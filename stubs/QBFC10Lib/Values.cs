// Stand-in for QuickBooks and its SDK (QBFC10Lib): the field, list and response objects that the
// stand-in hands out, holding the values that the importer sets and reads.
using System;
using System.Collections.Generic;

namespace QBFC10Lib
{
	class QBValue<T>
	{
		private T value;

		public void SetValue(T val)
		{
			value = val;
		}

		public T GetValue()
		{
			return value;
		}
	}

	class QBStringType : QBValue<string>, IQBStringType
	{
	}

	class QBDateType : QBValue<DateTime>, IQBDateType
	{
	}

	class QBENBillableStatusType : QBValue<ENBillableStatus>, IQBENBillableStatusType
	{
	}

	class QBENUseTimeDataToCreatePaychecksType : QBValue<ENUseTimeDataToCreatePaychecks>, IQBENUseTimeDataToCreatePaychecksType
	{
	}

	class QBTimeIntervalType : IQBTimeIntervalType
	{
		public TimeSpan Value;

		public void SetValue(short hours, short minutes, short seconds, bool isNegative)
		{
			if (minutes < 0 || minutes > 59 || seconds < 0 || seconds > 59)
				throw new ArgumentOutOfRangeException(null, "minutes and seconds must lie from 0 to 59: " + minutes + " min " + seconds + " s");
			Value = new TimeSpan(hours, minutes, seconds);
			if (isNegative)
				Value = Value.Negate();
		}
	}

	class QBBaseRef : IQBBaseRef
	{
		private QBStringType fullName = new QBStringType();

		public IQBStringType FullName
		{
			get { return fullName; }
		}

		/// <summary>
		/// A ref to the given full name, or null for an empty one: a record with no such ref.
		/// </summary>
		public static IQBBaseRef To(string name)
		{
			if (name.Equals(""))
				return null;
			QBBaseRef result = new QBBaseRef();
			result.fullName.SetValue(name);
			return result;
		}
	}

	class BSTRList : RetList<string>, IBSTRList
	{
		public void Add(string val)
		{
			Items.Add(val);
		}
	}

	public class MsgSetAttributes
	{
		public ENRqOnError OnError { get; set; }
	}

	/// <summary>
	/// An employee with their payroll info, folded into one object.
	/// </summary>
	public class EmployeeRet
	{
		private QBENUseTimeDataToCreatePaychecksType useTimeData = new QBENUseTimeDataToCreatePaychecksType();

		public EmployeeRet(bool usesTimeData)
		{
			useTimeData.SetValue(usesTimeData ? ENUseTimeDataToCreatePaychecks.utdtcpUseTimeData : ENUseTimeDataToCreatePaychecks.utdtcpDoNotUseTimeData);
		}

		public EmployeeRet EmployeePayrollInfo
		{
			get { return this; }
		}

		public IQBENUseTimeDataToCreatePaychecksType UseTimeDataToCreatePaychecks
		{
			get { return useTimeData; }
		}
	}

	class EntityRet : IOREntityRet
	{
		public EmployeeRet EmployeeRet { get; set; }
	}

	class TimeTrackingRet : ITimeTrackingRet
	{
		public IQBBaseRef CustomerRef { get; private set; }
		public IQBBaseRef ItemServiceRef { get; private set; }
		public IQBBaseRef ClassRef { get; private set; }
		public IQBBaseRef PayrollItemWageRef { get; private set; }

		/// <summary>
		/// The entry as the company file holds it; see CompanyFile.TIMEENTRY.
		/// </summary>
		public TimeTrackingRet(string[] entry)
		{
			CustomerRef = QBBaseRef.To(entry[3]);
			ItemServiceRef = QBBaseRef.To(entry[4]);
			ClassRef = QBBaseRef.To(entry[5]);
			PayrollItemWageRef = QBBaseRef.To(entry[6]);
		}
	}

	class HostRet : IHostRet
	{
		public IBSTRList SupportedQBXMLVersionList { get; set; }
	}

	/// <summary>
	/// A list read by index, such as the records that a query found, in the company file's order.
	/// </summary>
	class RetList<T> : IQBBase
	{
		public readonly List<T> Items = new List<T>();

		public int Count
		{
			get { return Items.Count; }
		}

		public T GetAt(int index)
		{
			return Items[index];
		}
	}

	class OREntityRetList : RetList<IOREntityRet>, IOREntityRetList
	{
	}

	class TimeTrackingRetList : RetList<ITimeTrackingRet>, ITimeTrackingRetList
	{
	}

	class Response : IResponse
	{
		public int StatusCode { get; private set; }
		public string StatusMessage { get; private set; }
		public IQBBase Detail { get; private set; }

		public Response(IQBBase detail)
		{
			StatusMessage = "Status OK";
			Detail = detail;
		}

		public Response(int statusCode, string statusMessage)
		{
			StatusCode = statusCode;
			StatusMessage = statusMessage;
		}
	}

	class ResponseList : RetList<IResponse>, IResponseList
	{
	}

	class MsgSetResponse : IMsgSetResponse
	{
		public IResponseList ResponseList { get; set; }
	}
}
