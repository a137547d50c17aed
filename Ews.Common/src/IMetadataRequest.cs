/*
 * Inner request with a metadata flag plus metadataSpecified, the XML serializer's marker for
 * whether metadata is present.
 */
namespace Ews.Common
{
  public interface IMetadataRequest : IInnerRequest
  {
    bool metadata { get; set; }
    bool metadataSpecified { get; set; }
  }
}
