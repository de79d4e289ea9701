/*
 * Talks to the ВЕТИС Mercury SOAP services for one device: it lists incoming vet documents and
 * submits acceptance of an incoming consignment. Both public operations follow one path:
 * Connection opens the application-management client, the business request is serialized into the
 * shared authRequest, submitted, and GetResponse polls until the service finishes, after which the
 * XML result is deserialized. GetDocuments then runs RequestDocInfo, which opens the dictionary
 * and enterprise clients and writes unit and consignor names into the returned documents.
 * Exceptions are caught inside the public methods and turned into false, most of them also sending
 * a message to the optional response host, readable through LastResponse.
 */
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using TaldaVio.VetisAPI;
using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;

namespace TaldaVio
{
	public class VetisCommon
	{
		/// <summary>
		/// Service addresses are built once, at construction, from the host in CurrentSettings_v2,
		/// so a host change afterwards does not reach an existing instance.
		/// </summary>
		private readonly string endPoint = $"{CurrentSettings_v2.HostVetis}/platform/services/2.1/ApplicationManagementService";
		private readonly string endPointDictionary = $"{CurrentSettings_v2.HostVetis}/platform/services/2.1/DictionaryService";
		private readonly string endPointEnterprise = $"{CurrentSettings_v2.HostVetis}/platform/services/2.1/EnterpriseService";
		/// <summary>
		/// Supplies the credentials used everywhere: Login and Password for HTTP basic auth, Token
		/// and IssuerId for the application envelope, VetisLogin and CompanyGuid inside business
		/// requests.
		/// </summary>
		private readonly VetisDevice device;
		/// <summary>
		/// Optional sink for error messages; when null, Report does nothing and LastResponse is
		/// empty.
		/// </summary>
		private readonly IDeviceResponse responseHost;
		private const string MercuryG2B = "mercury-g2b.service";
		/// <summary>
		/// Opened lazily by Connection and reused while its state stays Opened; GetResponse calls
		/// it directly, so Connection must have succeeded first.
		/// </summary>
		private ApplicationManagementServicePortTypeClient client;
		private VetisDictionaryAPI.DictionaryServicePortTypeClient clientDict;
		private VetisEnterpriseAPI.EnterpriseServicePortTypeClient clientEnterprise;
		/// <summary>
		/// Envelope shared by every submission: each operation overwrites application.data.Any with
		/// its own serialized request just before sending, while apiKey, issuerId and issueDate
		/// stay as set in the constructor.
		/// </summary>
		private submitApplicationRequest authRequest;
		public string LastResponse => responseHost?.Response ?? string.Empty;
		/// <summary>
		/// The issueDate below is taken once here, so every application this instance submits
		/// carries the construction time.
		/// </summary>
		public VetisCommon(VetisDevice device, IDeviceResponse responseHost = null)
		{
			// A null device fails at once, because every later request reads its credentials.
			this.device = device ?? throw new ArgumentNullException(nameof(device));
			this.responseHost = responseHost;
			authRequest = new submitApplicationRequest
			{
				apiKey = device.Token,
				application = new Application
				{
					serviceId = MercuryG2B,
					issuerId = device.IssuerId,
					issueDate = DateTime.Now,
					issueDateSpecified = true,
					data = new ApplicationDataWrapper()
				}
			};
		}
		/// <summary>
		/// Forwards a message already formatted by AppLogs.MessageLog to the response host, if
		/// there is one.
		/// </summary>
		private void Report(string message)
		{
			responseHost?.SetResponse(message);
		}
		private bool Connection()
		{
			try
			{
				// An open client is reused; any other state, including a faulted one, falls
				// through and replaces the field with a fresh client.
				if (client != null && client.State == CommunicationState.Opened)
					return true;

				var basicBinding = new BasicHttpBinding();
				basicBinding.Security.Mode = BasicHttpSecurityMode.Transport;
				basicBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
				// Raises WCF's default limit of 65536 bytes so that larger document lists can be
				// received; a reply above 10000000 bytes is still refused.
				basicBinding.MaxReceivedMessageSize = 10000000;

				EndpointAddress point = new EndpointAddress(endPoint);
				client = new ApplicationManagementServicePortTypeClient(basicBinding, point);
				client.ClientCredentials.UserName.UserName = device.Login;
				client.ClientCredentials.UserName.Password = device.Password;
				client.Open();
				// Reports the outcome through the return value; connection exceptions are reported
				// and become false instead of propagating.
				return client.State == CommunicationState.Opened;
			}
			catch (Exception ex)
			{
				var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
				Report(AppLogs.MessageLog($"Не удалось установить соединение.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
		}

		/// <summary>
		/// Same scheme as Connection, for the dictionary service that RequestDocInfo uses to look
		/// up unit names.
		/// </summary>
		private bool ConnectionDictionary()
		{
			try
			{
				if (clientDict != null && clientDict.State == CommunicationState.Opened)
					return true;

				var basicBinding = new BasicHttpBinding();
				basicBinding.Security.Mode = BasicHttpSecurityMode.Transport;
				basicBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
				basicBinding.MaxReceivedMessageSize = 10000000;

				EndpointAddress point = new EndpointAddress(endPointDictionary);
				clientDict = new VetisDictionaryAPI.DictionaryServicePortTypeClient(basicBinding, point);
				clientDict.ClientCredentials.UserName.UserName = device.Login;
				clientDict.ClientCredentials.UserName.Password = device.Password;
				clientDict.Open();
				return clientDict.State == CommunicationState.Opened;
			}
			catch (Exception ex)
			{
				var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
				Report(AppLogs.MessageLog($"Не удалось установить соединение c ВЕТИС(Справочники).\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
		}

		/// <summary>
		/// Same scheme as Connection, for the enterprise service that RequestDocInfo uses to look
		/// up business-entity names.
		/// </summary>
		private bool ConnectionEnterprise()
		{
			try
			{
				if (clientEnterprise != null && clientEnterprise.State == CommunicationState.Opened)
					return true;

				var basicBinding = new BasicHttpBinding();
				basicBinding.Security.Mode = BasicHttpSecurityMode.Transport;
				basicBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
				basicBinding.MaxReceivedMessageSize = 10000000;

				EndpointAddress point = new EndpointAddress(endPointEnterprise);
				clientEnterprise = new VetisEnterpriseAPI.EnterpriseServicePortTypeClient(basicBinding, point);
				clientEnterprise.ClientCredentials.UserName.UserName = device.Login;
				clientEnterprise.ClientCredentials.UserName.Password = device.Password;
				clientEnterprise.Open();
				return clientEnterprise.State == CommunicationState.Opened;
			}
			catch (Exception ex)
			{
				var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
				Report(AppLogs.MessageLog($"Не удалось установить соединение c ВЕТИС(ЦЕРБЕР).\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
		}

		/// <summary>
		/// Enriches the documents in place: for each one it resolves the batch unit and the
		/// consignor's business entity by UUID and copies their names into the document. It returns
		/// false on the first failed lookup, leaving earlier documents already filled in.
		/// </summary>
		private bool RequestDocInfo(VetDocumentList documents)
		{
			try
			{
				// An empty list counts as failure with no message, so GetDocuments returns false
				// when the query finds nothing.
				if (documents.count == 0 || documents.vetDocument.Length == 0)
					return false;

				if (!ConnectionDictionary())
					return false;

				if (!ConnectionEnterprise())
					return false;

				foreach (var doc in documents.vetDocument)
				{
					// Every document's Item must be a CertifiedConsignment; any other type throws
					// and ends in the general catch.
					var certify = (CertifiedConsignment)doc.Item;
					var unitUUID = certify.batch.unit.uuid;
					var businessEntityUUID = certify.consignor.businessEntity.uuid;

					var unitResult = clientDict.GetUnitByUuid(new VetisDictionaryAPI.getUnitByUuidRequest { uuid = unitUUID });
					if (unitResult == null)
						return false;
					certify.batch.unit.name = unitResult.unit.name;

					var businessEntityResult = clientEnterprise.GetBusinessEntityByUuid(new VetisEnterpriseAPI.getBusinessEntityByUuidRequest { uuid = businessEntityUUID });
					if (businessEntityResult == null)
						return false;
					certify.consignor.businessEntity.name = businessEntityResult.businessEntity.name;
				}

				return true;
			}
			catch (FaultException fex)
			{
				var msg = fex.InnerException == null ? fex.Message : fex.InnerException.Message;
				// The fault detail is read by reflection because it may come from any of the three
				// service proxies, each with its own FaultInfo type; the first error becomes
				// "text(code)", so an error with text T and code C yields T(C), else the fault's
				// message is used.
				PropertyInfo prInfo = fex.GetType().GetProperty("Detail", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
				if (prInfo != null)
				{
					var prValue = prInfo.GetValue(fex);
					if (prValue is VetisAPI.FaultInfo)
					{
						var fInfo = (VetisAPI.FaultInfo)prValue;
						msg = fInfo.error?.Length > 0 ? string.Concat(fInfo.error[0].Value, "(", fInfo.error[0].code, ")") : fInfo.message;
					}
					else if (prValue is TaldaVio.VetisDictionaryAPI.FaultInfo)
					{
						var fInfo = (TaldaVio.VetisDictionaryAPI.FaultInfo)prValue;
						msg = fInfo.error?.Length > 0 ? string.Concat(fInfo.error[0].Value, "(", fInfo.error[0].code, ")") : fInfo.message;
					}
					else if (prValue is TaldaVio.VetisEnterpriseAPI.FaultInfo)
					{
						var fInfo = (TaldaVio.VetisEnterpriseAPI.FaultInfo)prValue;
						msg = fInfo.error?.Length > 0 ? string.Concat(fInfo.error[0].Value, "(", fInfo.error[0].code, ")") : fInfo.message;
					}
				}
				Report(AppLogs.MessageLog($"Возникла ошибка при работе с ВЕТИС.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
			catch (CommunicationException cex)
			{
				var msg = cex.InnerException == null ? cex.Message : cex.InnerException.Message;
				Report(AppLogs.MessageLog($"Не удалось установить соединение.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
			catch (Exception ex)
			{
				var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
				Report(AppLogs.MessageLog($"Неопознанная ошибка.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
		}

		/// <summary>
		/// Polls the application result for the id returned by a submission and hands back the
		/// result XML and its wrapper; it relies on client being opened by the caller's Connection.
		/// </summary>
		private bool GetResponse(string applicationId, out string xmlResponse, out ApplicationResultWrapper resultWrapper)
		{
			xmlResponse = string.Empty;
			resultWrapper = null;
			try
			{
				// A missing id, e.g. when the submit response had no application, returns false
				// without a message.
				if (string.IsNullOrWhiteSpace(applicationId))
					return false;

				var requestApp = new receiveApplicationResultRequest
				{
					apiKey = device.Token,
					applicationId = applicationId,
					issuerId = device.IssuerId
				};
				receiveApplicationResultResponse responseApp = null;
				do
				{
					// Waits one second before every poll, including the first, so each call takes
					// at least one second; the loop has no cap on attempts and ends only on
					// COMPLETED or REJECTED.
					Thread.Sleep(1000);
					responseApp = client.receiveApplicationResult(requestApp);
				} while (responseApp.application.status != ApplicationStatus.COMPLETED && responseApp.application.status != ApplicationStatus.REJECTED);

				if (responseApp == null || responseApp.application == null)
					return false;
				// A rejection reports only the first error text, or just the transaction id when
				// the service sent no errors.
				if (responseApp.application.status == ApplicationStatus.REJECTED)
				{
					string error = responseApp.application.errors?.Length > 0 ? $"\nОтвет сервиса:\n{responseApp.application.errors[0].Value}" : string.Empty;
					Report(AppLogs.MessageLog($"Получен отказ от ВЕТИС по транзакции {applicationId}.{error}", ELogStatus.Critical));
					return false;
				}
				resultWrapper = responseApp.application.result;
				// The caller deserializes this outer XML of the result payload.
				xmlResponse = responseApp.application.result.Any.OuterXml;
				return true;
			}
			catch (CommunicationException cex)
			{
				var msg = cex.InnerException == null ? cex.Message : cex.InnerException.Message;
				Report(AppLogs.MessageLog($"Не удалось установить соединение.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
			catch (Exception ex)
			{
				var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
				Report(AppLogs.MessageLog($"Неопознанная ошибка.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
		}

		/// <summary>
		/// Requests incoming vet documents of the given status for the device's enterprise, then
		/// enriches them with RequestDocInfo; documents is never null on return and may hold a
		/// partly enriched list when the enrichment fails.
		/// </summary>
		public bool GetDocuments(out VetDocumentList documents, DateTime startDate, DateTime endDate, int countDocuments = 10, VetDocumentStatus vetDocumentStatus = VetDocumentStatus.CONFIRMED)
		{
			documents = new VetDocumentList();
			try
			{
				if (!Connection())
					return false;

				var requestDoc = new GetVetDocumentListRequest
				{
					localTransactionId = "A0001",
					initiator = new User { login = device.VetisLogin },
					listOptions = new ListOptions { count = countDocuments.ToString(), offset = "0" },
					enterpriseGuid = device.CompanyGuid,
					vetDocumentType = VetDocumentType.INCOMING,
					vetDocumentStatus = vetDocumentStatus,
					vetDocumentTypeSpecified = true,
					vetDocumentStatusSpecified = true
				};
				// Year 1900 marks an open bound: e.g. a start in 1900 with a real end date sends
				// an interval holding only endDate; only the date part of each bound is sent.
				if (startDate.Year != 1900)
				{
					// Whichever bound is set first creates the interval; the second reuses it.
					requestDoc.issueDateInterval = requestDoc.issueDateInterval ?? new DateInterval();
					requestDoc.issueDateInterval.beginDate = startDate.Date;
					requestDoc.issueDateInterval.beginDateSpecified = true;
				}
				if (endDate.Year != 1900)
				{
					requestDoc.issueDateInterval = requestDoc.issueDateInterval ?? new DateInterval();
					requestDoc.issueDateInterval.endDate = endDate.Date;
					requestDoc.issueDateInterval.endDateSpecified = true;
				}
				authRequest.application.data.Any = VetisGlobal.Serialize(requestDoc);

				var responseAuth = client.submitApplicationRequest(authRequest);
				if (responseAuth == null)
					return false;
				// The discarded out value is the result wrapper; only the XML is needed here.
				if (!GetResponse(responseAuth.application?.applicationId, out var rDoc, out var _))
					return false;

				// Deserializes by the g2b applications namespace and the list response root
				// element; the list is assigned before enrichment, so the caller sees it even when
				// RequestDocInfo fails.
				var response = rDoc.DeserializeFromXmlString<GetVetDocumentListResponse>("http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2", "getVetDocumentListResponse");
				documents = response.vetDocumentList;
				return RequestDocInfo(documents);
			}
			catch (FaultException fex)
			{
				var msg = fex.InnerException == null ? fex.Message : fex.InnerException.Message;
				// Unlike RequestDocInfo, the fault detail is consulted only when the exception
				// carries no message, and only the application-service FaultInfo is recognised.
				if (string.IsNullOrEmpty(msg))
				{
					PropertyInfo prInfo = fex.GetType().GetProperty("Detail", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
					if (prInfo != null)
					{
						var prValue = prInfo.GetValue(fex);
						if (prValue is VetisAPI.FaultInfo)
						{
							var fInfo = (VetisAPI.FaultInfo)prValue;
							msg = fInfo.error?.Length > 0 ? string.Concat(fInfo.error[0].Value, "(", fInfo.error[0].code, ")") : fInfo.message;
						}
					}
				}
				Report(AppLogs.MessageLog($"Возникла ошибка при работе с ВЕТИС.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
			catch (CommunicationException cex)
			{
				var msg = cex.InnerException == null ? cex.Message : cex.InnerException.Message;
				Report(AppLogs.MessageLog($"Не удалось установить соединение.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
			catch (Exception ex)
			{
				var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
				Report(AppLogs.MessageLog($"Неопознанная ошибка.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
		}

		/// <summary>
		/// Submits acceptance of the incoming consignment described by the document's vet
		/// certificate: delivery date is the certificate's issue date, both inspections are marked
		/// as corresponding, and the decision is to accept everything, with the device's ВЕТИС
		/// login as responsible user.
		/// </summary>
		public bool ApplyDocument(Models.DocumentCommon commonDoc)
		{
			try
			{
				// A document without a vet certificate returns false and reports nothing.
				if (commonDoc.VetDocument == null)
					return false;
				if (!Connection())
					return false;

				var doc = commonDoc.VetDocument;
				var requestApp = new ProcessIncomingConsignmentRequest()
				{
					localTransactionId = "A0001",
					initiator = new User { login = device.VetisLogin },
					delivery = new Delivery()
					{
						deliveryDate = doc.issueDate,
						deliveryDateSpecified = true,
						consignor = ((CertifiedConsignment)doc.Item).consignor,
						consignee = ((CertifiedConsignment)doc.Item).consignee,
						consignment = new Consignment[]{ new Consignment
						{
							// Each batch field is copied from the certificate's
							// CertifiedConsignment; the Item must be of that type or the cast
							// throws into the general catch.
							productTypeSpecified = true,
							productType = ((CertifiedConsignment)doc.Item).batch.productType,
							product = ((CertifiedConsignment)doc.Item).batch.product,
							subProduct = ((CertifiedConsignment)doc.Item).batch.subProduct,
							productItem = ((CertifiedConsignment)doc.Item).batch.productItem,
							volume = ((CertifiedConsignment)doc.Item).batch.volume,
							volumeSpecified = true,
							unit = ((CertifiedConsignment)doc.Item).batch.unit,
							dateOfProduction = ((CertifiedConsignment)doc.Item).batch.dateOfProduction,
							expiryDate = ((CertifiedConsignment)doc.Item).batch.expiryDate,
							batchID = ((CertifiedConsignment)doc.Item).batch.batchID,
							perishable = ((CertifiedConsignment)doc.Item).batch.perishable,
							perishableSpecified = true,
							origin = ((CertifiedConsignment)doc.Item).batch.origin,
							lowGradeCargo = ((CertifiedConsignment)doc.Item).batch.lowGradeCargo,
							lowGradeCargoSpecified = true,
							packageList = ((CertifiedConsignment)doc.Item).batch.packageList
						}},
						broker = ((CertifiedConsignment)doc.Item).broker,
						transportInfo = ((CertifiedConsignment)doc.Item).transportInfo,
						transportStorageTypeSpecified = true,
						transportStorageType = ((CertifiedConsignment)doc.Item).transportStorageType,
						accompanyingForms = new ConsignmentDocumentList()
					},
					deliveryFacts = new DeliveryFactList
					{
						vetCertificatePresence = DocumentNature.ELECTRONIC,
						docInspection = new DeliveryInspection()
						{
							responsible = new User { login = device.VetisLogin },
							result = DeliveryInspectionResult.CORRESPONDS,
						},
						vetInspection = new DeliveryInspection()
						{
							responsible = new User { login = device.VetisLogin },
							result = DeliveryInspectionResult.CORRESPONDS,
						},
						decision = DeliveryDecision.ACCEPT_ALL
					},
				};
				// The batch must carry a productItem, or this line throws and the general catch
				// reports it.
				requestApp.delivery.consignment[0].productItem.productTypeSpecified = true; //обязательно
				requestApp.delivery.consignment[0].productTypeSpecified = true; //обязательно

				//маркировка(новый формат)
				if (requestApp.delivery.consignment[0].packageList?.Length > 0)
				{
					// Every package gets its packing-type global id flagged as specified, whether
					// or not it carries marks.
					foreach (var pack in requestApp.delivery.consignment[0].packageList)
					{
						pack.packingType.globalIDSpecified = true;
						if (pack.productMarks?.Length > 0)
						{
							foreach (var markings in pack.productMarks)
							{
								// Blank marks are skipped; only marks whose class is UNDEFINED are
								// reclassified, and values matching none of the validators become
								// BUNDLE.
								if (string.IsNullOrWhiteSpace(markings.Value))
									continue;
								if (markings.@class == ProductMarkingClass.UNDEFINED)
								{
									if (Validations.IsSSCC(markings.Value))
										markings.@class = ProductMarkingClass.SSCC;
									else if (Validations.IsEAN13(markings.Value))
										markings.@class = ProductMarkingClass.EAN13;
									else if (Validations.IsEAN8(markings.Value))
										markings.@class = ProductMarkingClass.EAN13;
									else
										markings.@class = ProductMarkingClass.BUNDLE;
								}
							}
						}
					}
				}

				// The consignment is tied to its certificate by UUID alone.
				requestApp.delivery.accompanyingForms.vetCertificate = new VetDocument[]{ new VetDocument
				{
					uuid = doc.uuid
				}};
				// Only the first referenced document is turned into the waybill; without any, no
				// waybill is sent.
				if (doc.referencedDocument?.Length > 0)
				{
					requestApp.delivery.accompanyingForms.waybill = new Waybill
					{
						issueSeries = doc.referencedDocument[0].issueSeries,
						issueNumber = doc.referencedDocument[0].issueNumber,
						issueDate = doc.referencedDocument[0].issueDate,
						type = doc.referencedDocument[0].type,
						typeSpecified = true,
						issueDateSpecified = true
					};
				}
				authRequest.application.data.Any = VetisGlobal.Serialize(requestApp);

				var responseAuth = client.submitApplicationRequest(authRequest);
				if (responseAuth == null)
					return false;
				if (!GetResponse(responseAuth.application?.applicationId, out var rDoc, out var _))
					return false;

				// The parsed response is not inspected; success comes from GetResponse, and any
				// exception while parsing is reported by the general catch and yields false.
				var response = rDoc.DeserializeFromXmlString<ProcessIncomingConsignmentResponse>("http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2", "processIncomingConsignmentResponse");

				return true;
			}
			catch (FaultException fex)
			{
				var msg = fex.InnerException == null ? fex.Message : fex.InnerException.Message;
				if (string.IsNullOrEmpty(msg))
				{
					PropertyInfo prInfo = fex.GetType().GetProperty("Detail", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
					if (prInfo != null)
					{
						var prValue = prInfo.GetValue(fex);
						if (prValue is VetisAPI.FaultInfo)
						{
							var fInfo = (VetisAPI.FaultInfo)prValue;
							msg = fInfo.error?.Length > 0 ? string.Concat(fInfo.error[0].Value, "(", fInfo.error[0].code, ")") : fInfo.message;
						}
					}
				}
				Report(AppLogs.MessageLog($"Возникла ошибка при работе с ВЕТИС.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
			catch (CommunicationException cex)
			{
				var msg = cex.InnerException == null ? cex.Message : cex.InnerException.Message;
				Report(AppLogs.MessageLog($"Не удалось установить соединение.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
			catch (Exception ex)
			{
				var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
				Report(AppLogs.MessageLog($"Неопознанная ошибка.\nОтвет сервиса:\n{msg}", ELogStatus.Critical));
				return false;
			}
		}
	}
}
