/*
 * Carries a hall layout for Newtonsoft.Json: canvas size, colours, display flags, background image
 * data and the list of tables placed on it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalmeTro.Models;

public sealed class HallMaketDto
{
    public int Width { get; set; }

    public int Height { get; set; }

    public int TableColor { get; set; }

    public int BackgroundColor { get; set; }

    public bool IsImageButton { get; set; }

    public string Location { get; set; } = string.Empty;

    public string PathBackgroundImage { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to true when the incoming JSON leaves it out.
    /// </summary>
    public bool IsNameOrCode { get; set; } = true;

    /// <summary>
    /// When the image is null, the property is left out of the JSON entirely instead of being
    /// written as null.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string? BackgroundImageBase64 { get; set; }

    public List<HallMaketTableDto> Tables { get; set; } = new();
}
