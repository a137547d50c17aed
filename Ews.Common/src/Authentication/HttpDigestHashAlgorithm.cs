/*
 * Digest hash algorithms, each plain kind followed by its session variant.
 */
namespace Ews.Common.Authentication
{
  public enum HttpDigestHashAlgorithm
  {
    Md5 = 0,
    Md5Session = 1,
    Sha256 = 2,
    Sha256Session = 3,
    Sha512 = 4,
    Sha512Session = 5
  }
}
