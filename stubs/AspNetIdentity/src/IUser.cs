// Stand-in for Microsoft.AspNet.Identity.IUser<TKey> (package Microsoft.AspNet.Identity.Core),
// which is not served: only the two members EwsUser implements.
namespace Microsoft.AspNet.Identity
{
    public interface IUser<out TKey>
    {
        TKey Id { get; }

        string UserName { get; set; }
    }
}
