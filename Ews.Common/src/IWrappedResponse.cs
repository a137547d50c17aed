/*
 * Contract for a response wrapper that hands out its inner response.
 */
namespace Ews.Common
{
  public interface IWrappedResponse
  {
    IInnerResponse GetInnerResponse();
  }
}
