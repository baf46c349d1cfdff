/*
 * Declares the lookup of this machine's station code.
 */
namespace Repository.SAESTARepository
{
    public interface ISAESTARepository
    {
        string? GetCurrentCodEsta();
    }
}
