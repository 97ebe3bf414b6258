// Compatibility file: .NET 4.5+ System.Web members that Mono's System.Web lacks, as C# 14 extension
// members, so that the first-commit calls compile and run unchanged under Mono. In the global namespace,
// since some generated pages call them without importing System.Web.UI.
public static class ControlCompat
{
    extension(System.Web.UI.Control control)
    {
        /// <summary>Mono validates requests only when asked; the mode is accepted and not kept.</summary>
        public System.Web.UI.ValidateRequestMode ValidateRequestMode
        {
            get => System.Web.UI.ValidateRequestMode.Inherit;
            set { }
        }
    }
}

public static class HttpRuntimeCompat
{
    extension(System.Web.HttpRuntime)
    {
        /// <summary>Mono has no object activator for pages; none is registered, so controls are made directly.</summary>
        public static System.IServiceProvider WebObjectActivator => null;
    }
}
