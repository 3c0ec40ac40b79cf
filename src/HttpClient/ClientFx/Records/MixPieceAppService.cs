/*
 * Posts a new mix piece to the mix-piece route and returns the piece DTO from the reply; a non-200
 * reply throws.
 */
using Zalvotia.Ics.MixingPlant.Records.Dtos;

namespace Zalvotia.Ics.MixingPlant.HttpClient.ClientFx.Records
{
    public class MixPieceAppService : BaseAppService
    {
        public MixPieceDto Create(CreateUpdateMixPieceDto input)
        {
            return Post<MixPieceDto>("/api/mixing-plant/mix-piece", input);
        }
    }
}
