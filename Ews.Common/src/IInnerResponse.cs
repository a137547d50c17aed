/*
 * Contract for an inner response object carrying a settable version string.
 */
namespace Ews.Common
{
  public interface IInnerResponse
  {
    string version { get; set; }
  }
}
