/*
 * Resolves a configuration parameter for a user by trying the user's own entry first and then the
 * entry for the user's level.
 */
using Entities.SAINTEntities;
using Repository.SSPARMRepository;
using Repository.SSUSRSRepository;

namespace Services.SSPARMService
{
    public class SSPARMService : ISSPARMService
    {
        private readonly ISSUSRSRepository _userRepository;
        private readonly ISSPARMRepository _repository;

        public SSPARMService(ISSPARMRepository repository, ISSUSRSRepository userRepository)
        {
            _repository = repository;
            _userRepository = userRepository;
        }

        public async Task<SSPARMEntity> GetParmByParameters(string codUsua, int modulo, int parametro)
        {
            var currentUser = await _userRepository.GetUserByCodProd(codUsua);
            // The level is the single character at index 76 of SData1. The first key is _U_ plus
            // the user code; for a level of 3 the fallback key is _N_03. If neither entry exists,
            // null is returned.
            string level = currentUser.SData1.Substring(76, 1);

            var parm = await _repository.GetParmByParameters("_U_" + codUsua, modulo, parametro);

            if (parm == null)
            {
                parm = await _repository.GetParmByParameters("_N_" + level.PadLeft(2, '0'), modulo, parametro);
            }

            return parm;
        }
    }
}
