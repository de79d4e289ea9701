namespace LormeVan.Database
{
    /// <summary>
    /// One script within an upgrade step, optionally restricted by Country and Language, with a
    /// separate text for PostgreSQL.
    /// </summary>
    public class ItemQuery
    {
        /// <summary>
        /// Страна
        /// </summary>
        public int? Country { get; set; }
        
        /// <summary>
        /// Язык
        /// </summary>
        public int? Language { get; set; }


        /// <summary>
        /// Описание скрипта
        /// </summary>
        public string Name { get; set; }
       
        /// <summary>
        /// SQL Запрос
        /// </summary>
        public string Query { get; set; }

        /// <summary>
        /// SQL Запрос для PostgreSQL
        /// </summary>
        public string PostgresQuery { get; set; }
        

        /// <summary>
        /// Marks a query run in bulk against TableName rather than as a single statement.
        /// </summary>
        public bool IsBulk { get; set; }

        public string TableName { get; set; }
    }
}
