/*
 * Declares a synchronous read of a nullable current code.
 */
using Entities.SAINTEntities;

namespace Services.SAESTAService
{
    public interface ISAESTAService
    {
        string? GetCurrentCodEsta();
    }
}
