// Stands in for the Krypton toolkit, written from this project's calls: the docking manager (a
// holder) and the dockable navigator (a navigator).
using System.ComponentModel;
using Krypton.Navigator;

namespace Krypton.Docking
{
    /// <summary>Docking manager; this project only creates it.</summary>
    public class KryptonDockingManager : Component
    {
    }

    /// <summary>Navigator that the docking manager can use.</summary>
    public class KryptonDockableNavigator : KryptonNavigator
    {
    }
}
