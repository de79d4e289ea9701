namespace ReportEditor_v2
{
    /// <summary>
    /// Какой каталог отчётов показывает дерево: ZendaRel\Reports, только FastReports-отчёты из неё или ZendaRel\FrontReports.
    /// </summary>
    public enum CatalogMode
    {
        Reports,
        FastReports,
        Front
    }
}
