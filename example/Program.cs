/*
 * Builds a 16 m3 delivery order from two 8 m3 batches, posts it through MixProductAppService and
 * prints the saved record. It then posts a separate 4 m3 batch through MixPieceAppService the same
 * way. Each printed Id and CreateTime come from the reply, not from the input object. Finally it
 * posts null to show how a refusal arrives: as an exception whose message is printed.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.MixingPlant.HttpClient.ClientFx.Records;
using Zalvotia.Ics.MixingPlant.Records.Dtos;

namespace Example
{
    /// <summary>
    /// Sends a delivery order with two batches, then one more batch, to the record service and prints
    /// what it saved; then shows how a refusal arrives.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var now = DateTime.Now;
            // Mete equals the sum of the batch amounts, 8 + 8 = 16. CreateTime is left unset, so
            // the saving side stamps it.
            var order = new CreateUpdateMixProductDto
            {
                DeviceNo = "MP-01",
                SrcId = "ORD-1001",
                Customer = "Harbour Works",
                ProjName = "Quay wall",
                BetLev = "C30",
                Mete = 16,
                DatTim = now,
                Pieces = new List<CreateUpdateMixPieceDto> { Batch("PIE-1", now, 8), Batch("PIE-2", now, 8) }
            };
            var savedOrder = new MixProductAppService().Create(order);
            Console.WriteLine($"Order {savedOrder.SrcId} saved as {savedOrder.Id} at {savedOrder.CreateTime}, "
                + $"{savedOrder.Mete} m3 of {savedOrder.BetLev} for {savedOrder.Customer}");

            var pieces = new MixPieceAppService();
            var savedPiece = pieces.Create(Batch("PIE-3", now, 4));
            Console.WriteLine($"Batch {savedPiece.SrcId} saved as {savedPiece.Id} at {savedPiece.CreateTime}, "
                + $"{savedPiece.PieAmnt} m3 of {savedPiece.Product}");

            try
            {
                // The record service answers an empty body with status 400 and a short text, and
                // the catch prints it as the exception's message.
                pieces.Create(null);
            }
            catch (Exception refusal)
            {
                Console.WriteLine($"Refused: {refusal.Message}");
            }
        }

        /// <summary>
        /// Dosages scale with the batch amount. For 8 m3, cement is planned at 350 × 8 = 2800 and
        /// delivered at 348 × 8 = 2784, and water at 1400 and 1408.
        /// </summary>
        private static CreateUpdateMixPieceDto Batch(string srcId, DateTime time, double amount)
        {
            return new CreateUpdateMixPieceDto
            {
                SrcId = srcId,
                Product = "ORD-1001",
                DatTim = time,
                PieAmnt = amount,
                Dosages = new List<CreateUpdateMixDosageDto>
                {
                    new CreateUpdateMixDosageDto { Piece = srcId, Material = "Cement", PlanAmnt = 350 * amount, FactAmnt = 348 * amount },
                    new CreateUpdateMixDosageDto { Piece = srcId, Material = "Water", PlanAmnt = 175 * amount, FactAmnt = 176 * amount }
                }
            };
        }
    }
}
