namespace CylaRen
{
    /// <summary>
    /// Строка таблицы edodocs: входящий документ оператора, принятый в базу
    /// </summary>
    public class DataBaseDocs
    {
        public int ID { get; set; }
        public string DocID { get; set; }
        public int ObjectID { get; set; }
        public int OperNumber { get; set; }
        public int StatusInt { get; set; }
    }
}
