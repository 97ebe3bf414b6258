// Named only by `using` lines (part 041's Azure AD user tabs); none of its types is used.
namespace LS.BasePages.Extensions
{
}
