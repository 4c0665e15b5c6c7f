/*
 * Base for columns that name an existing QuickBooks list entry. It stores the trimmed name,
 * appends a lookup query through the subclass, and treats a non-zero lookup status as a validation
 * failure.
 */
using System;
using QBFC10Lib;


namespace QB
{
	public abstract class QBReferenceElement : QBElement
	{
		protected string Reference;
		public abstract string QBRefName { get; }

		public abstract bool AppendReferenceValidationRequest(IMsgSetRequest toAddTo);

		public QBReferenceElement( string reference )
		{
			// Trimming here means " Smith " and "Smith" are stored the same; a null reference
			// throws.
			Reference = reference.Trim();
		}

		public override int GetHashCode()
		{
			// Mixes in QBRefName so the same name in two different columns hashes differently.
			return Reference.GetHashCode() * 2 + QBRefName.GetHashCode();
		}

		public virtual void CheckReferenceValidationResponse( IResponse response, QBLineItem line )
		{
			// An empty reference never fails, because no query was sent for it.
			if ( !Reference.Equals( string.Empty ) && response.StatusCode != 0 )
				throw new QBValidationException( Reference, QBRefName );
		}

		public override string ToString()
		{
			return Reference;
		}
	}
}
