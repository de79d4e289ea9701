using System.Collections.Generic;

namespace CylaRen
{
    /// <summary>
    /// Файл марок документа для проверки сканером
    /// </summary>
    public class UScanFileCheckDocument
    {
        public List<UScanFileCheckLine> Content { get; set; }
    }

    public class UScanFileCheckLine
    {
        public string Name { get; set; }
        public string Excise { get; set; }
    }
}
