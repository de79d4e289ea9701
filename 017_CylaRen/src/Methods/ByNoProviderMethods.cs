namespace CylaRen.Methods
{
    /// <summary>
    /// This class has no members.
    /// </summary>
    public class ByNoProviderMethods
    {
    }
}
