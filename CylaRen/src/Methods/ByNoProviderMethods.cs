namespace CylaRen.Methods
{
    /// <summary>
    /// Работа без оператора ЭДО (Беларусь): документ открывается из файла, как и без оператора в России.
    /// </summary>
    public class ByNoProviderMethods : RuNoProviderMethods
    {
    }
}
