/*
 * Runs the order and batch services, and a bare subclass of BaseAppService, against the record
 * service that RecordServiceFixture starts. The tests check that saved records come back with a
 * new Id and the fields that were sent, and how refusals and an unreachable host surface. Sharing
 * one collection name keeps both classes from running at the same time.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zalvotia.Ics.MixingPlant.HttpClient.ClientFx;
using Zalvotia.Ics.MixingPlant.HttpClient.ClientFx.Records;
using Zalvotia.Ics.MixingPlant.Records.Dtos;

namespace Zalvotia.Ics.MixingPlant.Tests
{
    [Collection("Record service")]
    public class AppServiceTests : IClassFixture<RecordServiceFixture>
    {
        /// <summary>
        /// Must match, character for character, the text the record service sends with its 400
        /// answer.
        /// </summary>
        private const string Refusal = "The request body holds no record.";

        [Fact]
        public void CreateProductSavesTheOrderWithItsBatches()
        {
            var order = new CreateUpdateMixProductDto
            {
                SrcId = "ORD-1",
                Customer = "Harbour Works",
                Mete = 12.5,
                PieCnt = 2,
                Pieces = new List<CreateUpdateMixPieceDto> { Batch("PIE-1"), Batch("PIE-2") }
            };

            var saved = new MixProductAppService().Create(order);

            Assert.NotEqual(Guid.Empty, saved.Id);
            // The values pass through a JSON round trip into the saved record. PieCnt is sent
            // explicitly because it is copied as it stands, not counted from Pieces.
            Assert.Equal(("ORD-1", "Harbour Works", 12.5, 2), (saved.SrcId, saved.Customer, saved.Mete, saved.PieCnt));
        }

        [Fact]
        public void CreatePieceSavesTheBatchWithItsCreateTime()
        {
            var saved = new MixPieceAppService().Create(Batch("PIE-3"));

            Assert.NotEqual(Guid.Empty, saved.Id);
            Assert.Equal("PIE-3", saved.SrcId);
            // Batch sets no time, so a non-default CreateTime shows that the service stamped it.
            Assert.NotEqual(default, saved.CreateTime);
        }

        [Fact]
        public void PlainPostReturnsTheBodyWhateverTheStatus()
        {
            var client = new PlainClient();

            // The reply is camel-cased JSON, so the raw body is matched as text. A refused post
            // still returns its body instead of throwing.
            Assert.Contains("\"srcId\":\"PIE-4\"", client.Send("/api/mixing-plant/mix-piece", Batch("PIE-4")));
            Assert.Equal(Refusal, client.Send("/api/mixing-plant/mix-piece", null));
        }

        [Fact]
        public void CreateThrowsWithTheBodyWhenTheServiceRefuses()
        {
            // Assert.Throws demands exactly Exception, not a derived type.
            var refusal = Assert.Throws<Exception>(() => new MixProductAppService().Create(null));

            Assert.Equal(Refusal, refusal.Message);
        }

        private static CreateUpdateMixPieceDto Batch(string srcId)
        {
            return new CreateUpdateMixPieceDto
            {
                SrcId = srcId,
                PieAmnt = 6,
                Dosages = new List<CreateUpdateMixDosageDto>
                {
                    new CreateUpdateMixDosageDto { Piece = srcId, Material = "Cement", FactAmnt = 2100 }
                }
            };
        }

        /// <summary>
        /// Nested as internal so UnreachableServiceTests can reuse it to call Post directly.
        /// </summary>
        internal class PlainClient : BaseAppService
        {
            public string Send(string url, object input)
            {
                return Post(url, input);
            }
        }
    }

    /// <summary>
    /// Runs in the record service's collection without its fixture, so before the stand-in starts
    /// or after it stops, when nothing listens on its port.
    /// </summary>
    [Collection("Record service")]
    public class UnreachableServiceTests
    {
        [Fact]
        public void PlainPostThrowsWhenNoResponseArrives()
        {
            var client = new AppServiceTests.PlainClient();

            // With nothing listening, no response arrives, and the thrown Exception must wrap the
            // underlying failure as its InnerException.
            var failure = Assert.Throws<Exception>(() => client.Send("/api/mixing-plant/mix-piece", null));

            Assert.NotNull(failure.InnerException);
        }
    }
}
