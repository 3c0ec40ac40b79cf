/*
 * Posts a mix product, with its nested pieces, to the mix-product route and returns the DTO from
 * the reply; a non-200 reply throws.
 */
using Zalvotia.Ics.MixingPlant.Records.Dtos;

namespace Zalvotia.Ics.MixingPlant.HttpClient.ClientFx.Records
{
    public class MixProductAppService : BaseAppService
    {
        public MixProductDto Create(CreateUpdateMixProductDto input)
        {
            return Post<MixProductDto>("/api/mixing-plant/mix-product",input);
        }
    }
}
