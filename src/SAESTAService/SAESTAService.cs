/*
 * Returns the current station code by asking the repository synchronously, with no caching or
 * checks here.
 */
using Repository.SAESTARepository;

namespace Services.SAESTAService
{
    public class SAESTAService : ISAESTAService
    {
        private readonly ISAESTARepository _saestaRepository;

        public SAESTAService(ISAESTARepository saestaRepository)
        {
            _saestaRepository = saestaRepository;
        }

        public string GetCurrentCodEsta()
        {
            return _saestaRepository.GetCurrentCodEsta();
        }
    }
}
