using Microsoft.AspNetCore.Mvc;
using ZalmeTro.Models;
using System.IO.Compression;
using System.Text.Json;

namespace ZalmeTro.Models;
#region  JSON
/// <summary>Строка позиции проверки по документу.</summary>
public class FileCheckLine
{
    public string? Name { get; set; }
    public string? Excise { get; set; }
}

/// <summary>Документ с JSON; <c>Content</c> — список позиций.</summary>
public class FileCheckDocument
{
    public List<FileCheckLine>? Content { get; set; }
}

/// <summary>Имя файла, дата и разобранные строки.</summary>
public class FilesCollection
{
    public string? FullName { get; set; }
    /// <summary>Первая часть до первого <c>_</c> — имя проверяемого элемента.</summary>
    public string Name
    {
        get
        {
            if(!string.IsNullOrWhiteSpace(FullName))
            {
                // Split on every underscore; "Beer_2024-01-01_x" gives Name "Beer" and Date
                // "2024-01-01", and the rest is dropped.
                string[] ns = FullName.Split('_');
                return ns[0];
            }
            return string.Empty;                
        }
    }
    public string Date
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(FullName))
            {
                string[] ns = FullName.Split('_');
                // A name without an underscore has no date part and yields an empty string.
                return ns.Length > 1 ? ns[1] : string.Empty;
            }
            return string.Empty;
        }
    }
    public List<FileCheckLine>? Content { get; set; }
}
#endregion
