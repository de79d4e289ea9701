using System.Windows.Forms;
using System.Xml;

namespace CylaRen.Methods
{
    /// <summary>
    /// Работа без оператора ЭДО: формализованный документ открывается из XML-файла на диске
    /// </summary>
    public class RuNoProviderMethods
    {
        public string documentContent = string.Empty;

        /// <summary>
        /// Текст выбранного пользователем XML-файла (в кодировке из его заголовка); пусто при отмене
        /// </summary>
        public void GetFormalDoc()
        {
            documentContent = string.Empty;
            using (var dialog = new OpenFileDialog { Filter = "XML (*.xml)|*.xml|Все файлы (*.*)|*.*", Title = "Открыть документ" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                var xml = new XmlDocument();
                xml.Load(dialog.FileName);
                documentContent = xml.OuterXml;
            }
        }
    }
}
