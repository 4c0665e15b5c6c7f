using System;
using QBFC10Lib;


namespace QB
{
	/// <summary>
	/// Optional class column, named "Class" in errors; it is matched by full name, the same as
	/// service items.
	/// </summary>
	public class QBProject : QBReferenceElement, QBAddableElement<ITimeTrackingAdd>
	{
		public static readonly string NAME = "Class";
		public static readonly string QBREFNAME = "ClassRef";
		public override string QBRefName
		{
			get { return NAME; }
		}

		public QBProject( string reference ) : base( reference )
		{}

		public override bool AppendReferenceValidationRequest( IMsgSetRequest toAddTo )
		{
			if ( !Reference.Equals( string.Empty ) )
			{
				IClassQuery reqClassQuery = toAddTo.AppendClassQueryRq();
				// Matched against the full name list, so a partial name fails validation.
				reqClassQuery.ORListQuery.FullNameList.Add( Reference );
				return true;
			}
			return false;
		}

		public void AppendValueToAddRequest( ITimeTrackingAdd toAddTo )
		{
			if ( !Reference.Equals( string.Empty ) )
			{
				toAddTo.ClassRef.FullName.SetValue( Reference );
			}
		}
	}
}
