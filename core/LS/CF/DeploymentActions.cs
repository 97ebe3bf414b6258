namespace LS.CF
{
    public static class DeploymentActions
    {
        /// <summary>Whether the default package share is filled in: its path and its user name are set.</summary>
        public static bool IsShareFilledIn()
        {
            var share = Ralvorix.Website.BasePage.LoadPackageShare();
            return !string.IsNullOrEmpty(share["DefaultPackageShare"]) && !string.IsNullOrEmpty(share["DefaultShareUsername"]);
        }
    }
}
