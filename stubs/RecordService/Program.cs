// Stand-in for the plant's record service, which this project does not have. It serves the two
// routes that the library posts to on https://localhost:44331 and keeps what it saves in memory.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Zalvotia.Ics.MixingPlant.Records.Dtos;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();
var saved = new ConcurrentDictionary<Guid, object>();
const string NoRecord = "The request body holds no record.";

/// <summary>
/// Copies the fields that the input and the saved record share, gives the record a new Id, stores it
/// and answers it as JSON.
/// </summary>
IResult Save<TRecord>(object input, Action<TRecord> stamp)
    where TRecord : Volo.Abp.Application.Dtos.EntityDto<Guid>
{
    var record = JsonSerializer.Deserialize<TRecord>(JsonSerializer.Serialize(input))!;
    record.Id = Guid.NewGuid();
    stamp(record);
    saved[record.Id] = record;
    return Results.Ok(record);
}

app.MapPost("/api/mixing-plant/mix-product", (CreateUpdateMixProductDto? input) =>
{
    if (input == null)
    {
        return Results.Text(NoRecord, statusCode: 400);
    }

    var pieces = input.Pieces ?? new();
    Console.WriteLine($"Saved order {input.SrcId}: {pieces.Count} batches, "
        + $"{pieces.Sum(piece => piece.Dosages?.Count ?? 0)} dosages");
    return Save<MixProductDto>(input, record =>
    {
        var now = DateTime.Now;
        record.CreateTime = record.CreateTime == default ? now : record.CreateTime;
        record.LastUpdateTime = record.LastUpdateTime == default ? now : record.LastUpdateTime;
    });
});

app.MapPost("/api/mixing-plant/mix-piece", (CreateUpdateMixPieceDto? input) =>
{
    if (input == null)
    {
        return Results.Text(NoRecord, statusCode: 400);
    }

    Console.WriteLine($"Saved batch {input.SrcId}: {input.Dosages?.Count ?? 0} dosages");
    return Save<MixPieceDto>(input, record => record.CreateTime = record.LastUpdateTime = DateTime.Now);
});

app.Run("https://localhost:44331");
