/*
 * Shows ЭПД outcomes to the user through AppLogs: a check result, a guard that warns unless auth
 * succeeded and a platform id is present, and a runner that executes an API call under a wait
 * cursor and turns a failed result into a warning.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using ZalleDor.Api;
using ZalleDor.Models;

namespace ZalleDor.UI
{
    internal static class EpdTitleUi
    {
        public static void ShowCheckResult(string titleCode, string validationError)
        {
            // A null error means the check passed.
            if (validationError == null)
                AppLogs.ShowInfo($"ЭПД: Проверка {titleCode} пройдена.");
            else
                AppLogs.ShowWarning("ЭПД: " + validationError);
        }

        public static bool RequireOnPlatform(bool authOk, long? platformEtrnId, string messageIfMissing)
        {
            if (authOk && platformEtrnId.HasValue)
                return true;

            AppLogs.ShowWarning("ЭПД: " + messageIfMissing);
            return false;
        }

        public static void RunApi(Form form, System.Func<EpdApiResult> call, Action<EpdApiResult> onSuccess)
        {
            // The finally block clears the wait cursor even when call or onSuccess throws;
            // exceptions are not caught here.
            form.UseWaitCursor = true;
            try
            {
                var result = call();
                if (result.Ok)
                {
                    onSuccess(result);
                    return;
                }

                AppLogs.ShowWarning("ЭПД: " + EpdApiErrorText.Format(result));
            }
            finally
            {
                form.UseWaitCursor = false;
            }
        }
    }
}
