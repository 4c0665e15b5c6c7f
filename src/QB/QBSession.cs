using System;
using System.Collections.Generic;
using System.Globalization;
using QBFC10Lib;

namespace QB
{
	/// <summary>
	/// Opens a message set at the highest qbXML version the connected host reports, capped at 7.0.
	/// </summary>
	public class QBSession
	{
		public QBSessionManager sessionManager;
		public IMsgSetRequest requestSet;
		public double version;

		public bool blnQBOE;

		
		
		public QBSession(QBSessionManager _sessionManager, bool _blnQBOE)
		{
			blnQBOE = _blnQBOE;
			sessionManager = _sessionManager;

			requestSet = getLatestMsgSetRequest(_sessionManager);
			version = QBFCLatestVersion(_sessionManager);
		}


		public double QBFCLatestVersion(QBSessionManager SessionManager)
		{
			//This function determines the latest version from QuickBooks SDK we need to use

			IMsgSetRequest requestMsgSet;

			// The flag picks the message version used for the host query itself: 3.0 when set,
			// otherwise 1.0.
			if (blnQBOE)
			{
				requestMsgSet = SessionManager.CreateMsgSetRequest("US", 3, 0);
			}
			else
			{
				requestMsgSet = SessionManager.CreateMsgSetRequest("US", 1, 0);
			}

			//add the query request to the message set
			requestMsgSet.AppendHostQueryRq();

			//Perform the request and obtain a response from QuickBooks
			IMsgSetResponse responseMsgSet = SessionManager.DoRequests(requestMsgSet);

			//Get the RS
			IResponse response = responseMsgSet.ResponseList.GetAt(0);

				//The response will contain a HostRet object which is suited to determine the file version
				//of QuickBooks as well as the available QBXML versions that our QBMS supports
				//Don't worry about your request not working, earlier versions of QB will support our request
				//but give a different response
				IHostRet hostResult = response.Detail as IHostRet;

				//The SupportedQBXMLVersionList contains a string list of the QBXML major versions that
				//this QuickBooks version supports (only in 2.0 and beyond)
				//Example content of list = {"1.0", "1.1", "2.0", "3.0"}
				IBSTRList supportedVersionsList = hostResult.SupportedQBXMLVersionList;

				//List through the supported major versions and obtain the largest version number
				//to use for future QBXML requests
				double largestVersion = 0;
				string versionString = null;

				// Scans every entry and keeps the numeric maximum, so list order does not matter;
				// {"1.0","2.0","3.0"} gives 3.0.
				for ( int i = 0; i <= supportedVersionsList.Count - 1; i++ )
				{
					versionString = supportedVersionsList.GetAt( i );

					//convert the string value into a major.minor version; the host writes it with a
					//decimal point whatever the machine's culture
					double currentVersion = Convert.ToDouble( versionString, CultureInfo.InvariantCulture );

					//Check to see if it is larger than our largest
					if ( currentVersion > largestVersion )
					{
						//Store a new largest version
						largestVersion = currentVersion;
					}
				}
				return largestVersion;
		}

		public IMsgSetRequest getLatestMsgSetRequest(QBSessionManager sessionManager)
		{
			// This issues a second host query, since the constructor also calls QBFCLatestVersion.
			double supportedVersion = this.QBFCLatestVersion(sessionManager);

			short majorVersion = 0;
			short minorVersion = 0;
			// Any reported version at or above 7.0 maps to 7.0, for example 8.0 becomes 7.0;
			// anything below 1.1 falls back to 1.0.
			if (supportedVersion >= 7.0)
			{
				majorVersion = 7;
				minorVersion = 0;
			}
			else if (supportedVersion >= 6.0)
			{
				majorVersion = 6;
				minorVersion = 0;
			}
			else if (supportedVersion >= 5.0)
			{
				majorVersion = 5;
				minorVersion = 0;
			}
			else if (supportedVersion >= 4.0)
			{
				majorVersion = 4;
				minorVersion = 0;
			}
			else if (supportedVersion >= 3.0)
			{
				majorVersion = 3;
				minorVersion = 0;
			}
			else if (supportedVersion >= 2.0)
			{
				majorVersion = 2;
				minorVersion = 0;
			}
			else if (supportedVersion >= 1.1)
			{
				majorVersion = 1;
				minorVersion = 1;
			}
			else
			{
				majorVersion = 1;
				minorVersion = 0;	
			}

			return sessionManager.CreateMsgSetRequest("US", majorVersion, minorVersion);
		}
	}
}
