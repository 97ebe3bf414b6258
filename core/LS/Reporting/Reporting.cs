// LS.Reporting: the server log page (107) imports it but uses none of its types.
namespace LS.Reporting
{
}
