// Compatibility file: .NET 4.5+ System.Web members that Mono's System.Web lacks, as C# 14 extension
// members, so that the first-commit calls compile and run unchanged under Mono.
namespace System.Web.UI
{
    public static class ControlCompat
    {
        extension(Control control)
        {
            /// <summary>Mono validates requests only when asked; the mode is accepted and not kept.</summary>
            public ValidateRequestMode ValidateRequestMode
            {
                get => ValidateRequestMode.Inherit;
                set { }
            }
        }
    }
}
