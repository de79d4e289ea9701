/*
 * Builds, without running it, one T-SQL batch that checks a database for consistency problems. The
 * batch is a chain of SELECTs joined by UNION ALL. Each SELECT yields one row holding a fixed
 * label and the count of records that fail one check. The checks cover operations and payments
 * pointing at missing partners or goods, malformed goods and partner fields, duplicate
 * configuration rows and the current SQL login's language. The caller must execute the text and
 * read the rows, which come back in the order they are written here.
 */
using System.Data.SqlClient;
using System;
using System.Windows.Forms;

namespace Console
{
    public class AutoRepairDB
    {
        /// <summary>
        /// Returns two unnamed columns per row, a label and a count, with one row per check. A
        /// count of 0 means the check found nothing.
        /// </summary>
        public string AnalizDB()
        {
            // The bracket forms in LIKE match a character literally, so '%[%]%' finds a real
            // percent sign and '%['']%' finds a single quote. Rows with ID 1 or lower are skipped
            // in several goods checks. Comparisons with '' do not count NULL names or measures.
            // The configuration check keeps the lowest ID in each Key/Value/UserID group and
            // counts the rest, so three identical rows give 2. The last row is 1 when the current
            // login's language is not us_english, otherwise 0.
            string analizeString = " SELECT 'Операций с несуществующим партнером:', COUNT(ID) FROM Operations WHERE PartnerID NOT IN(SELECT ID FROM Partners) AND GoodID<>0 AND OperatorID<>0\n" +
 " UNION ALL\n" +
 " SELECT 'Оплат с несуществующим партнером:', COUNT(ID) FROM Payments WHERE PartnerID NOT IN(SELECT ID FROM Partners)\n" +
 " UNION ALL\n" +
 " SELECT 'Операций с несуществующим товаром:', COUNT(ID) FROM Operations WHERE GoodID NOT IN(SELECT ID FROM Goods) AND GoodID<> 0 AND OperatorID<> 0\n" +
 " UNION ALL\n" +
" SELECT 'Товаров с символами в наименовании:', COUNT(ID) FROM Goods WHERE ID> 1 AND(Name LIKE '%[%]%' OR Name2 LIKE '%[%]%' OR Name LIKE '%[/]%' OR Name2 LIKE '%[/]%' OR Name LIKE '%[*]%' OR Name2 LIKE '%[*]%' OR Name LIKE '%[*]%' OR Name2 LIKE '%[*]%' OR Name LIKE '%[?]%' OR Name2 LIKE '%[?]%' OR Name LIKE '%['']%' OR Name2 LIKE '%['']%' OR Name LIKE '%[#]%' OR Name2 LIKE '%[#]%' OR Name LIKE '%[№]%' OR Name2 LIKE '%[№]%' OR Name LIKE '%[`]%' OR Name2 LIKE '%[`]%' OR Name LIKE '%[~]%' OR Name2 LIKE '%[~]%' OR Name LIKE '%[|]%' OR Name2 LIKE '%[|]%' OR Name LIKE '%[{]%' OR Name2 LIKE '%[{]%' OR Name LIKE '%[}]%' OR Name2 LIKE '%[}]%' OR Name LIKE '%[[]%' OR Name2 LIKE '%[[]%' OR Name LIKE '%[]]%' OR Name2 LIKE '%[]]%' OR Name LIKE '%[>]%' OR Name2 LIKE '%[>]%' OR Name LIKE '%[<]%' OR Name2 LIKE '%[<]%')\n" +
" UNION ALL\n" +
" SELECT 'Товаров с символами в коде:', COUNT(ID) FROM[Goods] WHERE[Code] LIKE '%[.]%' OR[Code] LIKE '%[,]%' OR[Code] LIKE '%[%]%' OR[Code] LIKE '%[/]%' OR[Code] LIKE '%[*]%' OR[Code] LIKE '%[*]%' OR[Code] LIKE '%[?]%' OR[Code] LIKE '%['']%' OR[Code] LIKE '%[#]%' OR[Code] LIKE '%[№]%' OR[Code] LIKE '%[`]%' OR[Code] LIKE '%[~]%' OR[Code] LIKE '%[|]%' OR[Code] LIKE '%[{]%' OR[Code] LIKE '%[}]%' OR[Code] LIKE '%[[]%' OR[Code] LIKE '%[]]%' OR[Code] LIKE '%[>]%' OR[Code] LIKE '%[<]%'\n" +
" UNION ALL\n" +
" SELECT 'Товаров с кодом >= 8 символов:', COUNT([ID]) FROM[Goods] WHERE LEN([Code]) > = 8\n" +
 " UNION ALL\n" +
 " SELECT 'Товаров без имени:', COUNT([ID]) FROM[Goods] WHERE[Name] = '' OR[Name2] = ''\n" +
 " UNION ALL\n" +
 " SELECT 'Товаров без единиц измерения:', COUNT([ID]) FROM[Goods] WHERE[Measure1] = '' OR[Measure2] = ''\n" +
 " UNION ALL\n" +
 " SELECT 'Товаров с нулевым коэффициентом трансформации:', COUNT([ID]) FROM[Goods] WHERE[Ratio] = 0\n" +
 " UNION ALL\n" +
 " SELECT 'Товаров с отсутствующими группами:', COUNT([ID]) FROM[Goods] WHERE ABS([GroupID]) NOT IN(SELECT[ID] FROM [GoodsGroups])\n" +
 " UNION ALL\n" +
 " SELECT 'Товаров с несуществующей группой НДС:', COUNT([ID]) FROM[Goods] WHERE[TaxGroup] NOT IN(SELECT[ID] FROM VatGroups)\n" +
 " UNION ALL\n" +
" SELECT 'Рецептурных товаров без ингредиентов:', COUNT([ID]) FROM[Goods] WHERE[ID] > 1 AND[ID] IN(SELECT[ID] FROM[Goods] WHERE[ID] > 1 AND[ID] NOT IN(SELECT[GoodID] FROM[Operations] WHERE[OperType] = 21) AND[IsRecipe] = -1)\n" +
 " UNION ALL\n" +
 " SELECT 'Партнёров без имени:', COUNT([ID]) FROM[Partners] WHERE[Company] = '' OR[Company2] = ''\n" +
 " UNION ALL\n" +
 " SELECT 'nПартнёров с символами в коде:', COUNT(ID) FROM[Partners] WHERE[Code] LIKE '%[.]%' OR[Code] LIKE '%[,]%' OR[Code] LIKE '%[%]%' OR[Code] LIKE '%[/]%' OR[Code] LIKE '%[*]%' OR[Code] LIKE '%[*]%' OR[Code] LIKE '%[?]%' OR[Code] LIKE '%['']%' OR[Code] LIKE '%[#]%' OR[Code] LIKE '%[№]%' OR[Code] LIKE '%[`]%' OR[Code] LIKE '%[~]%' OR[Code] LIKE '%[|]%' OR[Code] LIKE '%[{]%' OR[Code] LIKE '%[}]%' OR[Code] LIKE '%[[]%' OR[Code] LIKE '%[]]%' OR[Code] LIKE '%[>]%' OR[Code] LIKE '%[<]%'\n" +
" UNION ALL\n" +
" SELECT 'Дублирующиеся записи в настройках:', COUNT([ID]) FROM[Configuration] WHERE[ID] NOT IN(SELECT MIN([ID]) FROM [Configuration] GROUP BY [Key], [Value], [UserID])\n" +
 " UNION ALL\n" +
" SELECT '[Критично] Язык пользователя SQL не English', COUNT(*) FROM sys.syslogins WHERE[loginname] = SYSTEM_USER AND[language] <> 'us_english' ";

            return analizeString;
        }
    }
}
