/*
 * Contract for an inner request object carrying a settable version string.
 */
namespace Ews.Common
{
  public interface IInnerRequest
  {
    string version { get; set; }
  }
}
