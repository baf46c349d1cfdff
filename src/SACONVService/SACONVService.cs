/*
 * Looks up a covenant by its code by forwarding to the covenant repository, which supplies the
 * entity together with a success flag and a message; no logic is added here.
 */
using Entities.SAINTEntities;
using Repository.SACONVRepository;
using System;
using System.Threading.Tasks;

namespace Services.SACONVService
{
    public class SACONVService : ISACONVService
    {
        private readonly ISACONVRepository _saconvRepository;

        public SACONVService(ISACONVRepository saconvRepository)
        {
            _saconvRepository = saconvRepository;
        }

        public async Task<(SACONVEntity, bool, string)> SearchCovenantByCodConv(string codConv)
        {
            return await _saconvRepository.SearchCovenantByCodConv(codConv);
        }
    }
}
