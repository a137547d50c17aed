/*
 * Validation base for the hierarchical-information request: beyond the base checks, the single
 * requested id must be valid and accessible to the user.
 */
using Ews.Common;

namespace Ews.Server.Contract.Processor
{
	public abstract class GetHierarchicalInformationProcessor : RequestProcessorBase<GetHierarchicalInformationRequest1, GetHierarchicalInformationResponse1>
	{
		protected GetHierarchicalInformationProcessor() : this(null) { }

		protected GetHierarchicalInformationProcessor(IInformationProvider informationProvider)
			: base(informationProvider)
		{
		}

		protected sealed override EwsMethodCall Method { get { return EwsMethodCall.GetHierarchicalInformation; } }


		protected override void ValidateRequest(GetHierarchicalInformationRequest1 request)
		{
			base.ValidateRequest(request);
			var id = request.GetHierarchicalInformationRequest.GetHierarchicalInformationId;
			// Validity is checked before access, so a malformed id reports that fault first.
			AssertIsValidId(id);
			AssertUserHasAccess(id);
		}
	}
}
