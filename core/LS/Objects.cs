namespace LS.Objects
{
    // Named only in a `using` line (part 003); no types of its own.
}
