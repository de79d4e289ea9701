namespace ZalmeTro.Models;

/// <summary>Стол на макете зала (как его пишет редактор макета в Maket.json).</summary>
public sealed class HallMaketTableDto
{
    public int ID { get; set; }

    public string PathImage { get; set; } = string.Empty;

    public int Width { get; set; }

    public int Height { get; set; }

    public int LocationX { get; set; }

    public int LocationY { get; set; }
}
