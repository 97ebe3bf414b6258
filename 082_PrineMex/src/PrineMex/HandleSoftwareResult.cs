/*
 * Immutable record of three integer counts: added, updated and deleted.
 */
namespace PrineMex;

public record HandleSoftwareResult(int Added, int Updated, int Deleted);
