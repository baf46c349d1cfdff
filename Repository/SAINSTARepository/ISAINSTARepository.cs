/*
 * Declares reading the OrderByField value stored for a CodInst.
 */
namespace Repository.SAINSTARepository
{
    public interface ISAINSTARepository
    {
        Task<string> GetORDERBYFIELDByCodInst(int codInst);
    }
}
