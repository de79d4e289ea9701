// Stands in for the Bidmart (Belarus) EDI operator; its API is the one of CTT (see Ctt.cs), with its own users and documents.
namespace ServiceStandIns;

public static class Bidmart
{
    public static void MapBidmart(this IEndpointRouteBuilder app) => new BelarusEdi().Map(app, "/bidmart");
}
