// Namespaces that part 082 names only in using lines, and the code-analysis constants it names in its attributes.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("WebConsole.Tests")]

namespace PrineMex.SA { }
namespace PrineMex.IBL { }
namespace PrineMex.Queue { }
namespace PrineMex.Database { }
namespace PrineMex.DL.Infrastructure { }
namespace PrineMex.Domain.Database { }
namespace PrineMex.Domain.Extensions { }
namespace PrineMex.Utilities.Extensions { }
namespace PrineMex.Utilities.Unopinionated { }
namespace PrineMex.BL.TableCaches { }
namespace Ralvorix.Scanning { }
namespace Ralvorix.Scanning.Extensions { }

namespace Ralvorix.Development
{
    /// <summary>Category and justification texts of the code-analysis suppressions.</summary>
    public static class Constants
    {
        public const string CATEGORY_MAINTAINABILITY = "Microsoft.Maintainability";
        public const string JUSTIFICATION_CA1502 = "To be improved in the future.";
    }
}
