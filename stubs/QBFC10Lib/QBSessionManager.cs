// Stand-in for QuickBooks and its SDK (QBFC10Lib): a session manager with one open company file,
// which is a plain text file that the requests read and add time entries to.
using System;
using System.Collections.Generic;
using System.IO;

namespace QBFC10Lib
{
	public class QBSessionManager
	{
		private CompanyFile company;

		public void OpenConnection(string appId, string appName)
		{
			// There is no QuickBooks process to connect to; BeginSession opens the company file.
		}

		/// <summary>
		/// An empty file name opens the company file that QB_COMPANY_FILE names.
		/// </summary>
		public void BeginSession(string qbFile, ENOpenMode openMode)
		{
			company = new CompanyFile(qbFile.Equals("") ? Environment.GetEnvironmentVariable("QB_COMPANY_FILE") : qbFile);
		}

		public IMsgSetRequest CreateMsgSetRequest(string country, short qbXMLMajorVersion, short qbXMLMinorVersion)
		{
			return new MsgSetRequest();
		}

		public IMsgSetResponse DoRequests(IMsgSetRequest request)
		{
			if (company == null)
				throw new InvalidOperationException("no session is open: call BeginSession first");
			return ((MsgSetRequest)request).Run(company);
		}

		public void EndSession()
		{
			company = null;
		}

		public void CloseConnection()
		{
		}
	}

	/// <summary>
	/// The open company file: a tab-separated text file, one record a line, the record's kind
	/// first and its name second. An employee has a third column, Y when their paychecks use time
	/// data; a time entry's columns are listed at TIMEENTRY.
	/// </summary>
	class CompanyFile
	{
		public const string VERSION = "VERSION", CUSTOMER = "CUSTOMER", EMPLOYEE = "EMPLOYEE", VENDOR = "VENDOR",
			SERVICEITEM = "SERVICEITEM", PAYROLLITEM = "PAYROLLITEM", CLASS = "CLASS";
		/// <summary>
		/// Kind, date, employee or vendor, customer:job, service item, class, payroll item,
		/// duration, notes, billable status; an empty column where the entry has none.
		/// </summary>
		public const string TIMEENTRY = "TIMEENTRY";
		public const string DateFormat = "yyyy-MM-dd";

		private string path;
		private List<string[]> records = new List<string[]>();

		public CompanyFile(string path)
		{
			if (path == null)
				throw new InvalidOperationException("no company file to open: set QB_COMPANY_FILE to its path");
			this.path = path;
			foreach (string line in File.ReadAllLines(path))
			{
				if (!line.Trim().Equals(""))
					records.Add(line.Split('\t'));
			}
		}

		public List<string[]> Records(params string[] kinds)
		{
			return records.FindAll(record => Array.IndexOf(kinds, record[0]) >= 0);
		}

		/// <summary>
		/// Adds the record and writes the file anew, so that later sessions find it.
		/// </summary>
		public void Add(string[] record)
		{
			records.Add(record);
			File.WriteAllLines(path, records.ConvertAll(r => string.Join("\t", r)));
		}
	}
}
