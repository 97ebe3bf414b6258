// A namespace that the cache viewers of part 048 name only in using lines.
namespace LS.Models.Alerting { }
