/*
 * Contract for a request wrapper that hands out its inner request.
 */
namespace Ews.Common
{
  public interface IWrappedRequest
  {
    IInnerRequest GetInnerRequest();
  }
}
