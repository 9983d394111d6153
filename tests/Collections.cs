/*
 * Defines an xUnit test collection that runs with parallelization disabled.
 */
using Xunit;

[CollectionDefinition("in-process game", DisableParallelization = true)]
public class InProcessGame { }
