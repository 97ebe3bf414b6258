using System;

namespace LS
{
    public partial class User
    {
        /// <summary>The token that configuration tables carry (data-ctsecret) for their add, edit and delete calls:
        /// random, one a signed-in session.</summary>
        public string ConfigTableSecret = Guid.NewGuid().ToString("N");
    }
}
