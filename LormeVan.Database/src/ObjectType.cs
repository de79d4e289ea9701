/*
 * Numbers seven kinds of database change explicitly from 0 to 6.
 */
namespace LormeVan.Database
{
    public enum ObjectType
    {
        CreateTable = 0, 

        AddColumn = 1,

        CreateStatistics = 2,

        CreateProcedure = 3,

        AlterProcedure = 4,

        InsertData = 5,

        Other = 6,
    }
}
