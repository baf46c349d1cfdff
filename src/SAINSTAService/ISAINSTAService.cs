/*
 * Declares a read of a string selected by an integer code.
 */
using Entities.SAINTEntities;

namespace Services.SAINSTAService
{
    public interface ISAINSTAService
    {
        Task<String> GetORDERBYFIELDByCodInst(int codInst);
    }
}
