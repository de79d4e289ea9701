/*
 * Decides whether a front-office operation may go ahead, and escalates to another user's sign-in
 * when the current setting denies it. Each CheckAccessClient overload first reads the access
 * setting directly. On failure it logs the attempt and calls UserLogin to show the authorization
 * dialog. It then rechecks the setting for the signed-in user's ID and requires that user to be
 * Available. Approval is logged with that user's display name.
 */
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.UI;
using MDCLang = LormeVan.Resources.Lang;

namespace LormeVan.Modules.FrontOffice {
  public class Front {

    public static bool IsEditInterface { get; set; }

    /// <summary>
    /// Boolean form: access is granted when the setting reads true. A cancelled dialog or a false
    /// setting for the new user shows the warning and returns false. A missing user returns false
    /// with no message.
    /// </summary>
    public static bool CheckAccessClient(IWin32Window owner, string nameAccess)
    {
      if (Configuration_v2.GetBool(nameAccess, false, -1))
        return true;

      ApplicationLog.Add(MDCLang.НеДостаточноПравДляВыполненияДаннойОперацииПопыткаЗапросРасширенияПравДоступа, nameAccess);

      if (!UserLogin(owner, out int accessUserID, true))
      {
        string message = MDCLang.УДанногоПользователяНеДостаточноПравДляВыполненияДаннойОперации;
        ApplicationLog.AddWarning(message);
        MessageFront.Show(message, "", "", "Понятно", "");
        return false;
      }

      if (!Configuration_v2.GetBool(nameAccess, false, accessUserID))
      {
        string message = MDCLang.УДанногоПользователяНеДостаточноПравДляВыполненияДаннойОперации;
        ApplicationLog.AddWarning(message);
        MessageFront.Show(message, "", "", "Понятно", "");
        return false;
      }

      // Only users with Available status count, so a signed-in ID belonging to an unavailable user
      // is refused.
      User_v3 user = TeltaRexData.Users.FirstOrDefault(u => u.Status == (int)EDictionaryStatus.Available && u.ID == accessUserID);
      if (user == null)
        return false;

      ApplicationLog.AddWarning(MDCLang.ОдобреныПраваДляВыполненияОперацииПользователю, nameAccess, user.DisplayName);

      return true;
    }

    /// <summary>
    /// Integer form: access is granted only when the setting equals allowed exactly. For example,
    /// allowed 2 with a stored 1 is refused, and the dialog opens.
    /// </summary>
    public static bool CheckAccessClient(IWin32Window owner, string nameAccess, int allowed)
    {
      if (Configuration_v2.GetInt(nameAccess, -1) == allowed)
        return true;

      ApplicationLog.Add(MDCLang.НеДостаточноПравДляВыполненияДаннойОперацииПопыткаЗапросРасширенияПравДоступа, nameAccess);

      if (!UserLogin(owner, out int accessUserID, true))
      {
        string message = MDCLang.УДанногоПользователяНеДостаточноПравДляВыполненияДаннойОперации;
        ApplicationLog.AddWarning(message);
        MessageFront.Show(message, "", "", "Понятно", "");
        return false;
      }

      if (Configuration_v2.GetInt(nameAccess, accessUserID) != allowed)
      {
        string message = MDCLang.УДанногоПользователяНеДостаточноПравДляВыполненияДаннойОперации;
        ApplicationLog.AddWarning(message);
        MessageFront.Show(message, "", "", "Понятно", "");
        return false;
      }

      // Unlike the Boolean form, a missing or unavailable user here also shows the warning before
      // returning false.
      User_v3 user = TeltaRexData.Users.FirstOrDefault(u => u.Status == (int)EDictionaryStatus.Available && u.ID == accessUserID);

      if (user == null)
      {
        string message = MDCLang.УДанногоПользователяНеДостаточноПравДляВыполненияДаннойОперации;
        ApplicationLog.AddWarning(message);
        MessageFront.Show(message, "", "", "Понятно", "");
        return false;
      }

      ApplicationLog.AddWarning(MDCLang.ОдобреныПраваДляВыполненияОперацииПользователю, nameAccess, user.DisplayName);

      return true;
    }

    /// <summary>
    /// The out value starts at 0, so a cancelled dialog still assigns it.
    /// </summary>
    private static bool UserLogin(IWin32Window owner, out int accessUserID, bool isExtendAccess = false)
    {
      accessUserID = 0;

      using (FAuthorization f_auth = new FAuthorization(isExtendAccess))
      using (BarcodeInput_v2.EnterDeliveryScope(f_auth))
      {
        if (f_auth.ShowDialog(owner) != DialogResult.OK)
          return false;

        accessUserID = f_auth.AccessUserID;
      }

      return true;
    }
  }
}
