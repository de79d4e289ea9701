/*
 * Talks to the loyalty web service over HTTP for the IBonusService operations. ChangeBonuses
 * spends bonuses in two steps, register then sale, and cancels the registration if the sale fails;
 * all three steps read the document, partner and print items from the opData given to the
 * constructor. GetPartner looks a customer up by phone and, when the service answers 400, asks it
 * to send a confirmation code, while Registration posts a new customer. Each call builds its own
 * RestClient, maps the HTTP status to a UniversalResponse and catches and logs exceptions rather
 * than throwing.
 */
using LormeVan.Resources;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;

namespace LormeVan.BusinesLogic.API.RxLoyality
{
  public class RxLoyalty : IBonusService
  {
    /// <summary>
    /// Данные текущей операции
    /// </summary>
    OperationData opData;

    private const string API_NAME = "RxLoyality";
    /// <summary>
    /// Computed on every access, so a change to HostRxLoyalty applies to the next request.
    /// </summary>
    private static string API_CLIENT_INFO => CurrentSettings_v2.HostRxLoyalty + "/BonusWebApi/api/processing/info";
    private static string API_SEND_CONFIRM_CODE => CurrentSettings_v2.HostRxLoyalty + "/BonusWebApi/Mobile/SendConfirmCode";
    private static string API_REGISTER => CurrentSettings_v2.HostRxLoyalty + "/BonusWebApi/Mobile/Register";
    private static string API_PROCESSING_REGISTER => CurrentSettings_v2.HostRxLoyalty + "/BonusWebApi/api/processing/register";
    private static string API_PROCESSING_SALE => CurrentSettings_v2.HostRxLoyalty + "/BonusWebApi/api/processing/sale";
    private static string API_PROCESSING_CANCEL => CurrentSettings_v2.HostRxLoyalty + "/BonusWebApi/api/processing/cancel";

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="opData"></param>
    public RxLoyalty(OperationData opData = null)
    {
      // May be null; GetPartner and Registration do not touch it, but Register, Sale and Cancel
      // dereference it, and their catch blocks then turn the resulting exception into a logged
      // failure.
      this.opData = opData;
    }

    /// <summary>
    /// Returns true only when both register and sale succeed; the final return is reached only with
    /// IsResult already true.
    /// </summary>
    public bool ChangeBonuses(decimal paySum)
    {
      // Register runs first because Sale needs the token and account id from its reply; if it
      // fails there is nothing to undo.
      var response = Register(paySum, out ProcessingResponse processingResponse);
      if (!response.IsResult) return false;

      response = Sale(processingResponse, paySum);
      if (!response.IsResult)
      {
        // Cancel returns nothing and swallows its own errors, so false is returned whether or not
        // the cancellation went through.
        Cancel(processingResponse);
        return false;
      }

      return response.IsResult;
    }

    /// <summary>
    /// Отмена операции
    /// </summary>
    /// <param name="processingResponse"></param>
    private void Cancel(ProcessingResponse processingResponse)
    {
      try
      {
        var processing = new Processing().Init();
        // The cancel carries the register token and the same document code, card and phone as the
        // original registration.
        processing.AccessTokenGuid = processingResponse.AccessTokenGuid;
        processing.DocumentCode = $"{opData.Object.DocPrefix}{opData.CurrentDoc}";
        processing.CardCode = opData.Partner.CardNumber;
        processing.PhoneMobile = opData.Partner.UniqueCode;

        var client = new RestClient(API_PROCESSING_CANCEL);
        var request = new RestRequest();
        request.Method = Method.POST;
        request.AddHeader("Accept", "application/json");
        request.AddHeader("Content-Type", "application/json");
        request.AddParameter("application/json", Serializing_v2.ToSerializeJson(processing, Formatting.Indented), ParameterType.RequestBody);
        // The JSON body goes in as a raw request-body parameter under the application/json content
        // type.
        var response = client.Post(request);

        if (response == null)
        {
          AppLogs.Warning("Не удалось получить информацию от {0}", API_NAME);
          return;
        }

        switch (response.StatusCode)
        {
          // RestSharp reports status 0 when no HTTP reply arrived at all, such as on a refused
          // connection or a timeout.
          case 0:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} (Сервер не отвечает){2}", API_NAME, (int)response.StatusCode, response.Content));
              return;
            }

          case HttpStatusCode.OK:
            {
              break;
            }

          // In Cancel every non-OK status is only logged; the caller learns nothing either way.
          default:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} ({2}){3}", API_NAME, (int)response.StatusCode, response.StatusDescription, response.Content));
              break;
            }
        }
      }
      catch (Exception ex)
      {
        AppLogs.MessageLog(ex, $"Method [RxLoyalty.Cancel]", ELogStatus.Information, false, true);
      }
    }

    /// <summary>
    /// Регистрация
    /// </summary>
    /// <param name="paySum"></param>
    /// <param name="processingResponse"></param>
    /// <returns></returns>
    private UniversalResponse Register(decimal paySum, out ProcessingResponse processingResponse)
    {
      // Assigned first so the out parameter is set on every early return and in the catch block;
      // ChangeBonuses reads it only when IsResult is true.
      processingResponse = null;

      // Early returns for a null reply, status 0 or an unexpected status set no fields on this
      // object; only the 400 path sets IsResult false and NotFound explicitly.
      UniversalResponse universalResponse = new UniversalResponse();
      try
      {
        var register = new Processing().Init();
        // Document code is the object's prefix followed by the current document number, for
        // example prefix "A" and document 15 give "A15"; Sale and Cancel build it the same way.
        register.DocumentCode = $"{opData.Object.DocPrefix}{opData.CurrentDoc}";
        register.BonusPayment = paySum.ToInt();

        register.PhoneMobile = opData.Partner.UniqueCode;

        if (opData.PrintItems.Count > 0)
        {
          foreach (var item in opData.PrintItems)
          {
            // Each print item becomes one detail line with the good id as product code, the
            // operation id as position id and the total before discount.
            register.RegisterDetailDtos.Add(new RegisterDetailItem(item.Good.ID)
            {
              PositionId = item.Operation.ID.ToString(),
              Quantity = item.Quantity,
              TotalPrice = item.TotalWithoutDiscount,
            });
          }
        }

        var jsonDataModel = Serializing_v2.ToSerializeJson(register, Formatting.Indented);

        var client = new RestClient(API_PROCESSING_REGISTER);
        var request = new RestRequest();
        request.Method = Method.POST;
        request.AddHeader("Accept", "application/json");
        request.AddHeader("Content-Type", "application/json");
        request.AddParameter("application/json", jsonDataModel, ParameterType.RequestBody);
        var response = client.Post(request);

        if (response == null)
        {
          AppLogs.Warning("Не удалось получить информацию от {0}", API_NAME);
          return universalResponse;
        }

        switch (response.StatusCode)
        {
          case 0:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} (Сервер не отвечает){2}", API_NAME, (int)response.StatusCode, response.Content));
              return universalResponse;
            }

          // A 400 is reported as NotFound; ChangeBonuses treats it like any other failure.
          case HttpStatusCode.BadRequest:
            {
              universalResponse.IsResult = false;
              universalResponse.StatusCode = EStatusCode.NotFound;
              return universalResponse;
            }

          case HttpStatusCode.OK:
            {
              break;
            }

          default:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} ({2}){3}", API_NAME, (int)response.StatusCode, response.StatusDescription, response.Content));
              return universalResponse;
            }
        }

        // If the helper yields null, Error is returned and processingResponse stays null.
        processingResponse = Serializing_v2.ToDeSerializeJson<ProcessingResponse>(response.Content);
        if (processingResponse == null)
        {
          universalResponse.StatusCode = EStatusCode.Error;
          return universalResponse;
        }

        universalResponse.IsResult = true;
        universalResponse.StatusCode = EStatusCode.Success;
        return universalResponse;
      }
      catch (Exception ex)
      {
        AppLogs.MessageLog(ex, $"Method [RxLoyalty.Registration]", ELogStatus.Information, false, true);
        universalResponse.StatusCode = EStatusCode.Error;
        return universalResponse;
      }
    }

    /// <summary>
    /// Продажа
    /// </summary>
    /// <param name="temp"></param>
    /// <param name="paySum"></param>
    /// <returns></returns>
    private UniversalResponse Sale(ProcessingResponse temp, decimal paySum)
    {
      UniversalResponse universalResponse = new UniversalResponse();
      try
      {
        // The token from the register reply links this sale to that registration.
        var sale = new ProcessingSale(temp.AccessTokenGuid)
        {
          DocumentCode = $"{opData.Object.DocPrefix}{opData.CurrentDoc}",
          TotalSum = opData.TotalSum,
          TotalSumDiscounted = opData.TotalSum,
        };

        sale.DocumentDiscountDtos.Add(new DocumentDiscountItem
        {
          AccountId = temp.AccountId,
          PhoneMobile = opData.Partner.UniqueCode,
          CardCode = opData.Partner.CardNumber,

          SumBase = opData.TotalSum,
          SumDiscounted = opData.TotalSum,
          BonusDiscount = paySum,
        });

        if (opData.PrintItems.Count > 0)
        {
          foreach (var item in opData.PrintItems)
          {
            // DocumentDetailId is the operation id, the same value Register sent as PositionId, so
            // register and sale lines line up; both the pre-discount and the discounted totals are
            // sent.
            sale.DocumentDetailDtos.Add(new SaleDetailItem
            {
              DocumentDetailId = item.Operation.ID,
              Quantity = item.Quantity,
              ProductCode = item.Good.ID.ToString(),
              ProductName = item.PrintName,

              TotalPrice = item.TotalWithoutDiscount,
              TotalPriceDiscounted = item.Total,
              Comment = item.Operation.Note,
            });
          }
        }

        var jsonDataModel = Serializing_v2.ToSerializeJson(sale, Formatting.Indented);

        var client = new RestClient(API_PROCESSING_SALE);
        var request = new RestRequest();
        request.Method = Method.POST;
        request.AddHeader("Accept", "application/json");
        request.AddHeader("Content-Type", "application/json");
        request.AddParameter("application/json", jsonDataModel, ParameterType.RequestBody);
        var response = client.Post(request);

        if (response == null)
        {
          AppLogs.Warning("Не удалось получить информацию от {0}", API_NAME);
          return universalResponse;
        }

        switch (response.StatusCode)
        {
          case 0:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} (Сервер не отвечает){2}", API_NAME, (int)response.StatusCode, response.Content));
              return universalResponse;
            }

          case HttpStatusCode.BadRequest:
            {
              universalResponse.IsResult = false;
              universalResponse.StatusCode = EStatusCode.NotFound;
              return universalResponse;
            }

          case HttpStatusCode.OK:
            {
              break;
            }

          default:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} ({2}){3}", API_NAME, (int)response.StatusCode, response.StatusDescription, response.Content));
              return universalResponse;
            }
        }

        // Only a non-null parse is required for success; Message and Description are not
        // inspected.
        var data = Serializing_v2.ToDeSerializeJson<BaseResponse>(response.Content);
        if (data == null)
        {
          universalResponse.StatusCode = EStatusCode.Error;
          return universalResponse;
        }

        universalResponse.IsResult = true;
        universalResponse.StatusCode = EStatusCode.Success;
        return universalResponse;
      }
      catch (Exception ex)
      {
        AppLogs.MessageLog(ex, $"Method [RxLoyalty.Registration]", ELogStatus.Information, false, true);
        universalResponse.StatusCode = EStatusCode.Error;
        return universalResponse;
      }
    }


    /// <summary>
    /// Получение информации о клиенте
    /// </summary>
    /// <param name="clientCommon"></param>
    /// <returns></returns>
    private UniversalResponse GetInfo(ClientCommon clientCommon)
    {
      UniversalResponse universalResponse = new UniversalResponse();
      try
      {
        // A fresh random token is generated for each lookup.
        var info = new CheckClient(clientCommon.Phone);

        var jsonDataModel = Serializing_v2.ToSerializeJson(info, Formatting.Indented);

        var client = new RestClient(API_CLIENT_INFO);
        var request = new RestRequest();
        request.Method = Method.POST;
        request.AddHeader("Accept", "application/json");
        request.AddHeader("Content-Type", "application/json");
        request.AddParameter("application/json", jsonDataModel, ParameterType.RequestBody);
        var response = client.Post(request);

        if (response == null)
        {
          AppLogs.Warning("Не удалось получить информацию от {0}", API_NAME);
          return universalResponse;
        }

        switch (response.StatusCode)
        {
          case 0:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} (Сервер не отвечает){2}", API_NAME, (int)response.StatusCode, response.Content));
              return universalResponse;
            }

          // GetPartner treats this NotFound as an unknown phone and requests a confirmation code.
          case HttpStatusCode.BadRequest:
            {
              universalResponse.IsResult = false;
              universalResponse.StatusCode = EStatusCode.NotFound;
              return universalResponse;
            }

          case HttpStatusCode.OK:
            {
              break;
            }

          default:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} ({2}){3}", API_NAME, (int)response.StatusCode, response.StatusDescription, response.Content));
              return universalResponse;
            }
        }

        // The reply is read as a bare Client, not as the ClientInfo wrapper.
        var data = Serializing_v2.ToDeSerializeJson<Client>(response.Content);
        if (data == null)
        {
          universalResponse.StatusCode = EStatusCode.Error;
          return universalResponse;
        }

        // The caller's object is filled in place, so GetPartner's out parameter sees these values.
        clientCommon.LastName = data.LastName;
        clientCommon.FirstName = data.FirstName;
        clientCommon.SecondName = data.SurName;
        clientCommon.Email = data.Email;
        // The phone the caller passed in is replaced by the one the service returns.
        clientCommon.Phone = data.PhoneMobile;
        clientCommon.Birthday = data.Birthday;
        clientCommon.TotalBonuses = data.Balance;
        // The whole balance is offered as the spendable maximum.
        clientCommon.MaxBonuses = data.Balance;
        // The account id becomes the unique code, for example 4521 becomes "4521".
        clientCommon.UniqueCode = data.AccountId.ToString();
        clientCommon.CardNumber = data.CardCode;

        universalResponse.IsResult = true;
        universalResponse.StatusCode = EStatusCode.Success;
        return universalResponse;
      }
      catch (Exception ex)
      {
        AppLogs.MessageLog(ex, $"Method [RxLoyalty.Registration]", ELogStatus.Information, false, true);
        universalResponse.StatusCode = EStatusCode.Error;
        return universalResponse;
      }
    }

    /// <summary>
    /// Регистрация номера телефона
    /// </summary>
    /// <param name="phone"></param>
    /// <returns></returns>
    private UniversalResponse PhoneRegistration(string phone)
    {
      // Sends phone and license as query-string parameters with no body; success depends on the
      // HTTP status alone.
      UniversalResponse universalResponse = new UniversalResponse();
      try
      {
        var client = new RestClient(API_SEND_CONFIRM_CODE);
        var request = new RestRequest();
        request.Method = Method.POST;
        request.AddHeader("Accept", "application/json");
        request.AddHeader("Content-Type", "application/json");
        request.AddQueryParameter("phoneMobile", phone);
        request.AddQueryParameter("licenseGuid", CurrentSettings_v2.BonusesServiceAPIKey);
        var response = client.Post(request);

        if (response == null)
        {
          AppLogs.Warning("Не удалось получить информацию от {0}", API_NAME);
          return universalResponse;
        }

        switch (response.StatusCode)
        {
          case 0:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} (Сервер не отвечает){2}", API_NAME, (int)response.StatusCode, response.Content));
              return universalResponse;
            }

          case HttpStatusCode.OK:
            {
              break;
            }

          // There is no 400 case here, so a 400 falls through to this branch and is logged like
          // any other status.
          default:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} ({2}){3}", API_NAME, (int)response.StatusCode, response.StatusDescription, response.Content));
              return universalResponse;
            }
        }

        universalResponse.IsResult = true;
        universalResponse.StatusCode = EStatusCode.Success;
        return universalResponse;
      }
      catch (Exception ex)
      {
        AppLogs.MessageLog(ex, $"Method [RxLoyalty.Registration]", ELogStatus.Information, false, true);
        universalResponse.StatusCode = EStatusCode.Error;
        return universalResponse;
      }
    }

    /// <summary>
    /// Lookup flow: an unknown phone makes GetInfo return NotFound, then a confirmation code is
    /// requested; if that call succeeds the caller gets IsResult true with StatusCode Wait and a
    /// ClientCommon holding only the phone.
    /// </summary>
    public UniversalResponse GetPartner(string phone, out ClientCommon clientCommon)
    {
      clientCommon = new ClientCommon { Phone = phone };

      var response = GetInfo(clientCommon);
      if (!response.IsResult)
      {
        if (response.StatusCode == EStatusCode.NotFound)
        {
          response = PhoneRegistration(phone);
          if (!response.IsResult) return response;

          // IsResult stays true from PhoneRegistration; only the status changes, to tell the
          // caller that confirmation is pending.
          response.StatusCode = EStatusCode.Wait;
        }
        else return response;
      }

      return response;
    }

    public UniversalResponse Registration(ClientCommon clientCommon)
    {
      UniversalResponse universalResponse = new UniversalResponse();
      try
      {
        // The request body is built from the caller's ClientCommon by the RegisterClient
        // constructor.
        var registerClient = new RegisterClient(clientCommon);
        var jsonDataModel = Serializing_v2.ToSerializeJson(registerClient, Formatting.Indented);

        var client = new RestClient(API_REGISTER);
        var request = new RestRequest();
        request.Method = Method.POST;
        request.AddHeader("Accept", "application/json");
        request.AddHeader("Content-Type", "application/json");
        request.AddParameter("application/json", jsonDataModel, ParameterType.RequestBody);
        var response = client.Post(request);

        if (response == null)
        {
          AppLogs.Warning("Не удалось получить информацию от {0}", API_NAME);
          return universalResponse;
        }

        switch (response.StatusCode)
        {
          case 0:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} (Сервер не отвечает){2}", EBonusesService.SamoSale, (int)response.StatusCode, response.Content));
              return universalResponse;
            }

          case HttpStatusCode.OK:
            {
              break;
            }

          default:
            {
              AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} ({2}){3}", EBonusesService.SamoSale, (int)response.StatusCode, response.StatusDescription, response.Content));
              return universalResponse;
            }
        }

        var data = Serializing_v2.ToDeSerializeJson<BaseResponse>(response.Content);

        // Success is decided by the 200 status alone.
        universalResponse.IsResult = true;
        universalResponse.StatusCode = EStatusCode.Success;
        return universalResponse;
      }
      catch (Exception ex)
      {
        AppLogs.MessageLog(ex, $"Method [RxLoyalty.Registration]", ELogStatus.Information, false, true);
        universalResponse.StatusCode = EStatusCode.Error;
        return universalResponse;
      }
    }

  }
}
