/*
 * Base for an input line that becomes one QuickBooks add request. The subclass creates the request
 * of type T, and AppendAddRequest has each element in Addables write its own field into that
 * request, reporting progress once per field.
 */
using QBFC10Lib;


namespace QB
{
	public abstract class QBAddableLine<T> : QBLineItem
	{
		public abstract QBAddableElement<T>[] Addables
		{
			get;
		}


		protected abstract T GetAddRequest( IMsgSetRequest toAddTo );
		public abstract void AppendAddValidationRequest( IMsgSetRequest toAddTo );
		public abstract void CheckAddValidationResponse( IResponse response );

		public QBAddableLine( int lineNumber )
			: base( lineNumber )
		{	}

		/// <summary>
		/// The same progress object is shared across fields and lines; only its Message is
		/// overwritten here.
		/// </summary>
		public void AppendAddRequest( IMsgSetRequest toAddTo, ProgressEventArgs progress, ProgressEventHandler handler )
		{
			T transRequest = GetAddRequest( toAddTo );
			foreach ( QBAddableElement<T> addElement in Addables )
			{
				progress.Message = "preparing line [" + LineNumber + "] for import: processing \"" + addElement.QBRefName + "\"";
				handler.Invoke( this, progress );
				addElement.AppendValueToAddRequest( transRequest );
			}
		}
	}
}
