/*
 * Splits a display name into surname, given name and patronymic. Get removes a leading
 * individual-entrepreneur prefix, normalizes spacing, then takes the first three words in order.
 */
using System;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
namespace ZalvaLio
{
    public class FIO
    {
        /// <summary>
        /// Фамилия
        /// </summary>
        public string Surname { get; set; }
        /// <summary>
        /// Имя
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Отчество
        /// </summary>
        public string SecondName { get; set; }


        public static FIO Get(string displayName)
        {
            // Example: "ИП Иванов И.И." loses its prefix and becomes "Иванов И. И.", which yields
            // three parts. A null name throws from Regex.Replace.
            string[] displayElements = System.Text.RegularExpressions.Regex.Replace((System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(displayName, "^(?:ИП|Индивидуальный предприниматель)\\s*", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase), "\\s{2,}", " ")), "\\.(?=\\S)", ". ").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // Missing parts become empty strings, and words after the third are dropped.
            FIO fio = new FIO()
            {
                Surname = displayElements.Length > 0 ? displayElements[0].Trim() : "",
                Name = displayElements.Length > 1 ? displayElements[1].Trim() : "",
                SecondName = displayElements.Length > 2 ? displayElements[2].Trim() : "",

            };


            return fio;
        }
    }
}
