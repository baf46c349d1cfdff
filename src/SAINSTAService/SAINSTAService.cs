/*
 * Fetches the order-by field for a given CodInst value by forwarding to the repository; the string
 * it returns is passed back as is.
 */
using Repository.SAINSTARepository;
using System;
using System.Threading.Tasks;

namespace Services.SAINSTAService
{
    public class SAINSTAService : ISAINSTAService
    {
        private readonly ISAINSTARepository _sainstaRepository;

        public SAINSTAService(ISAINSTARepository sainstaRepository)
        {
            _sainstaRepository = sainstaRepository;
        }

        public async Task<string> GetORDERBYFIELDByCodInst(int codInst)
        {
            return await _sainstaRepository.GetORDERBYFIELDByCodInst(codInst);
        }
    }
}
