// Stand-in for QuickBooks and its SDK (QBFC10Lib): a message set and the requests it holds, each
// run against the open company file.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace QBFC10Lib
{
	abstract class Request
	{
		public abstract IResponse Run(CompanyFile company);
	}

	class MsgSetRequest : IMsgSetRequest
	{
		private List<Request> requests = new List<Request>();
		private MsgSetAttributes attributes = new MsgSetAttributes();

		public MsgSetAttributes Attributes
		{
			get { return attributes; }
		}

		public void AppendHostQueryRq()
		{
			Append(new HostQuery());
		}

		public ICustomerQuery AppendCustomerQueryRq()
		{
			return Append(new NameQuery(CompanyFile.CUSTOMER));
		}

		public IEntityQuery AppendEntityQueryRq()
		{
			return Append(new EntityQuery());
		}

		public IItemServiceQuery AppendItemServiceQueryRq()
		{
			return Append(new NameQuery(CompanyFile.SERVICEITEM));
		}

		public IPayrollItemWageQuery AppendPayrollItemWageQueryRq()
		{
			return Append(new NameQuery(CompanyFile.PAYROLLITEM));
		}

		public IClassQuery AppendClassQueryRq()
		{
			return Append(new NameQuery(CompanyFile.CLASS));
		}

		public ITimeTrackingQuery AppendTimeTrackingQueryRq()
		{
			return Append(new TimeTrackingQuery());
		}

		public ITimeTrackingAdd AppendTimeTrackingAddRq()
		{
			return Append(new TimeTrackingAdd());
		}

		private T Append<T>(T request) where T : Request
		{
			requests.Add(request);
			return request;
		}

		/// <summary>
		/// Runs the requests in order, each to its own response; a failed one doesn't stop the
		/// rest. A set with no requests has no response list.
		/// </summary>
		public IMsgSetResponse Run(CompanyFile company)
		{
			// Attributes.OnError is never read, so this stub runs every request whatever it is set
			// to. QuickBooks set to roeStop stops at the first failed request.
			MsgSetResponse result = new MsgSetResponse();
			if (requests.Count > 0)
			{
				ResponseList responses = new ResponseList();
				foreach (Request request in requests)
					responses.Items.Add(request.Run(company));
				result.ResponseList = responses;
			}
			return result;
		}
	}

	class HostQuery : Request
	{
		public override IResponse Run(CompanyFile company)
		{
			HostRet host = new HostRet();
			BSTRList versions = new BSTRList();
			foreach (string[] record in company.Records(CompanyFile.VERSION))
				versions.Add(record[1]);
			host.SupportedQBXMLVersionList = versions;
			return new Response(host);
		}
	}

	/// <summary>
	/// A list query: the records of its kinds whose name is in the full-name list. Its detail is
	/// the names found.
	/// </summary>
	class NameQuery : Request, ICustomerQuery, IItemServiceQuery, IPayrollItemWageQuery, IClassQuery, IORListQuery
	{
		private string[] kinds;
		private BSTRList fullNameList = new BSTRList();

		public NameQuery(params string[] kinds)
		{
			this.kinds = kinds;
		}

		public IORListQuery ORCustomerListQuery
		{
			get { return this; }
		}

		public IORListQuery ORListQuery
		{
			get { return this; }
		}

		public IBSTRList FullNameList
		{
			get { return fullNameList; }
		}

		public override IResponse Run(CompanyFile company)
		{
			List<string[]> found = company.Records(kinds).FindAll(record => fullNameList.Items.Contains(record[1]));
			if (found.Count == 0)
				return new Response(1, "no " + string.Join(" or ", kinds) + " matches the query");
			return new Response(Detail(found));
		}

		protected virtual IQBBase Detail(List<string[]> found)
		{
			BSTRList names = new BSTRList();
			foreach (string[] record in found)
				names.Add(record[1]);
			return names;
		}
	}

	/// <summary>
	/// An employee and vendor query; each employee found comes with their payroll info, and a
	/// vendor with no EmployeeRet.
	/// </summary>
	class EntityQuery : NameQuery, IEntityQuery
	{
		private BSTRList includeRetElementList = new BSTRList();

		public EntityQuery() : base(CompanyFile.EMPLOYEE, CompanyFile.VENDOR)
		{
		}

		/// <summary>
		/// This list is held but never read, and the stub returns each entity it finds whole.
		/// QuickBooks limits a response to the elements named in IncludeRetElementList; the same
		/// holds for TimeTrackingQuery.
		/// </summary>
		public IBSTRList IncludeRetElementList
		{
			get { return includeRetElementList; }
		}

		protected override IQBBase Detail(List<string[]> found)
		{
			OREntityRetList entities = new OREntityRetList();
			foreach (string[] record in found)
			{
				EntityRet entity = new EntityRet();
				if (record[0].Equals(CompanyFile.EMPLOYEE))
					entity.EmployeeRet = new EmployeeRet(record[2].Equals("Y"));
				entities.Items.Add(entity);
			}
			return entities;
		}
	}

	/// <summary>
	/// The entries of the entities in the full-name list from one date to another, both included.
	/// The chain of filters that leads to them is this one object.
	/// </summary>
	class TimeTrackingQuery : Request, ITimeTrackingQuery, IORTimeTrackingTxnQuery, ITimeTrackingTxnFilter,
		ITimeTrackingEntityFilter, IORTimeTrackingEntityFilter, IORDateRangeFilter, ITxnDateRangeFilter, IORTxnDateRangeFilter, ITxnDateFilter
	{
		private BSTRList fullNameList = new BSTRList();
		private BSTRList includeRetElementList = new BSTRList();
		private QBDateType fromTxnDate = new QBDateType();
		private QBDateType toTxnDate = new QBDateType();

		public IORTimeTrackingTxnQuery ORTimeTrackingTxnQuery { get { return this; } }
		public ITimeTrackingTxnFilter TimeTrackingTxnFilter { get { return this; } }
		public ITimeTrackingEntityFilter TimeTrackingEntityFilter { get { return this; } }
		public IORTimeTrackingEntityFilter ORTimeTrackingEntityFilter { get { return this; } }
		public IORDateRangeFilter ORDateRangeFilter { get { return this; } }
		public ITxnDateRangeFilter TxnDateRangeFilter { get { return this; } }
		public IORTxnDateRangeFilter ORTxnDateRangeFilter { get { return this; } }
		public ITxnDateFilter TxnDateFilter { get { return this; } }
		public IBSTRList FullNameList { get { return fullNameList; } }
		public IBSTRList IncludeRetElementList { get { return includeRetElementList; } }
		public IQBDateType FromTxnDate { get { return fromTxnDate; } }
		public IQBDateType ToTxnDate { get { return toTxnDate; } }

		public override IResponse Run(CompanyFile company)
		{
			TimeTrackingRetList entries = new TimeTrackingRetList();
			foreach (string[] entry in company.Records(CompanyFile.TIMEENTRY))
			{
				DateTime date = DateTime.ParseExact(entry[1], CompanyFile.DateFormat, CultureInfo.InvariantCulture);
				// An unset date filter holds DateTime's default. So in this stub a query with no
				// ToTxnDate matches nothing, whereas QuickBooks applies no date limit.
				if (fullNameList.Items.Contains(entry[2]) && fromTxnDate.GetValue().Date <= date && date <= toTxnDate.GetValue().Date)
					entries.Items.Add(new TimeTrackingRet(entry));
			}
			if (entries.Count == 0)
				return new Response(1, "no time entries match the query");
			return new Response(entries);
		}
	}

	/// <summary>
	/// Adds a time entry when every name it sets is in the company file under exactly that full
	/// name; otherwise it is refused, with a message naming what is missing.
	/// </summary>
	class TimeTrackingAdd : Request, ITimeTrackingAdd
	{
		private QBDateType txnDate = new QBDateType();
		private QBBaseRef entityRef = new QBBaseRef();
		private QBBaseRef customerRef = new QBBaseRef();
		private QBBaseRef itemServiceRef = new QBBaseRef();
		private QBTimeIntervalType duration = new QBTimeIntervalType();
		private QBBaseRef classRef = new QBBaseRef();
		private QBBaseRef payrollItemWageRef = new QBBaseRef();
		private QBStringType notes = new QBStringType();
		private QBENBillableStatusType billableStatus = new QBENBillableStatusType();

		public IQBDateType TxnDate { get { return txnDate; } }
		public IQBBaseRef EntityRef { get { return entityRef; } }
		public IQBBaseRef CustomerRef { get { return customerRef; } }
		public IQBBaseRef ItemServiceRef { get { return itemServiceRef; } }
		public IQBTimeIntervalType Duration { get { return duration; } }
		public IQBBaseRef ClassRef { get { return classRef; } }
		public IQBBaseRef PayrollItemWageRef { get { return payrollItemWageRef; } }
		public IQBStringType Notes { get { return notes; } }
		public IQBENBillableStatusType BillableStatus { get { return billableStatus; } }

		public override IResponse Run(CompanyFile company)
		{
			string[] entry = { CompanyFile.TIMEENTRY, txnDate.GetValue().ToString(CompanyFile.DateFormat, CultureInfo.InvariantCulture),
				Name(entityRef), Name(customerRef), Name(itemServiceRef), Name(classRef), Name(payrollItemWageRef),
				duration.Value.ToString(), notes.GetValue() ?? "", billableStatus.GetValue().ToString() };
			List<string> missing = new List<string>();
			Check(company, missing, entry[2], CompanyFile.EMPLOYEE, CompanyFile.VENDOR);
			Check(company, missing, entry[3], CompanyFile.CUSTOMER);
			Check(company, missing, entry[4], CompanyFile.SERVICEITEM);
			Check(company, missing, entry[5], CompanyFile.CLASS);
			Check(company, missing, entry[6], CompanyFile.PAYROLLITEM);
			if (missing.Count > 0)
				return new Response(2, "the company file has no " + string.Join(", no ", missing));
			company.Add(entry);
			return new Response(new TimeTrackingRet(entry));
		}

		private static string Name(QBBaseRef reference)
		{
			return reference.FullName.GetValue() ?? "";
		}

		private static void Check(CompanyFile company, List<string> missing, string name, params string[] kinds)
		{
			if (!name.Equals("") && !company.Records(kinds).Exists(record => record[1].Equals(name)))
				missing.Add(string.Join(" or ", kinds) + " named \"" + name + "\"");
		}
	}
}
