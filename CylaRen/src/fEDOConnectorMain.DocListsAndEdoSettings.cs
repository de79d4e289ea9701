/*
 * Loads and filters the electronic document lists shown on the form, and builds per-device
 * document-exchange settings. GetDocPlatforma makes two requests, first for formal document types
 * and then for unformalized ones. Each result is matched to listDataBaseDocs by document id to
 * copy the local number, id and status, then bound to a binding source and passed through
 * FilterDocFormal or FilterDocUnFormal. Those filters rebuild the visible list from the full list
 * according to checkbox state. SelectCurrentEDO turns each matching active device into an
 * EdoSetings entry, using GetGroup, which reloads the shared TeltaRexData.GoodsGroups cache and
 * may create goods groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.WebSockets;
using System.Windows.Forms;
using CsvHelper;
using Dadata;
using Dapper;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using CylaRen.Methods;
using CylaRen.Models;
using CylaRen.Models.ModelsEdoLite;
using CylaRen.Models.ModelsPlatforma;
using CylaRen.Models.ModelsPotok;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using Newtonsoft.Json.Linq;
using Environment = System.Environment;
using Keys = System.Windows.Forms.Keys;

namespace CylaRen
{
    public partial class fEDOConnectorMain : Form
    {
        /// <summary>
        /// Механизм фильтрации формализованных докментов
        /// </summary>
        private void FilterDocFormal()
        {
            // The switch is on the active provider; a provider with no case here leaves
            // bsFormalDocs bound to whatever it already had.
            switch ((CurrentSettings_v2.EDOProvider))
            {
                case (int)EDOProviders.Platforma: // PLATFORMA
                    if (listAllDocumentsPlatforma == null) return;
                    
                    // When checked, Platforma keeps documents that are not UNFORMALIZED and whose
                    // status is neither ACCEPTED nor REJECTED. For example, a UTD with status
                    // ACCEPTED is dropped, while a UTD with any other status stays.
                    if (chbViewAcceptedDocs.Checked)
                        listFormalDocumentsPlatforma = new TeltaRexBindingList<ItemDocumentsPlatforma>(listAllDocumentsPlatforma.Where(x => x.type != "UNFORMALIZED" && x.status != "ACCEPTED" && x.status != "REJECTED").ToList());
                    else
                        listFormalDocumentsPlatforma = new TeltaRexBindingList<ItemDocumentsPlatforma>(listAllDocumentsPlatforma.Where(x => x.type != "UNFORMALIZED").ToList());

                    bsFormalDocs.DataSource = listFormalDocumentsPlatforma;
                    break;
                case (int)EDOProviders.Potok:
                    // A Potok document counts as formal when its docTypeId is among the ids of
                    // methods.listDocType entries marked formalized. When checked, only documents
                    // whose statusEDO is in listStatusApproved are kept.
                    if (chbViewAcceptedDocs.Checked)
                        listFormalDocumentsPotok = new TeltaRexBindingList<Datum>(listAllDocumentsPotok.Where(x => methods.listDocType.Where(y => y.formalized).Select(a => a.id).Contains(x.docTypeId) && listStatusApproved.Contains(x.statusEDO)).ToList());
                    else
                        listFormalDocumentsPotok = new TeltaRexBindingList<Datum>(listAllDocumentsPotok.Where(x => methods.listDocType.Where(y => y.formalized).Select(a => a.id).Contains(x.docTypeId)).ToList());

                    bsFormalDocs.DataSource = listFormalDocumentsPotok;
                    break;
                case (int)EDOProviders.EdoLite: //ЭДО-Лайт
                    if (listFormalDocumentsEdoLite == null)
                        return;
                    
                    // A new list is bound, so listFormalDocumentsEdoLite itself is never replaced.
                    // When checked, entries with IsClosed set are hidden.
                    bsFormalDocs.DataSource = new TeltaRexBindingList<ItemDocumentsEdoLite>((chbViewAcceptedDocs.Checked ? listFormalDocumentsEdoLite.Where(x => x.IsClosed == false) : listFormalDocumentsEdoLite).ToList());
                    break;
            }
        }

        /// <summary>
        /// Only Platforma is handled, so other providers leave bsUnFormalDocs unchanged. When
        /// chbNoViewUnFormal is checked, ACCEPTED and REJECTED unformalized documents are hidden.
        /// </summary>
        private void FilterDocUnFormal()
        {
            switch ((CurrentSettings_v2.EDOProvider))
            {
                case (int)EDOProviders.Platforma: //PLATFORMA
                    if(chbNoViewUnFormal.Checked)
                        listUnFormalDocumentsPlatforma =
                            new TeltaRexBindingList<ItemDocumentsPlatforma>(
                                listAllDocumentsPlatforma
                                    .Where(x => x.type == "UNFORMALIZED" && x.status != "ACCEPTED" && x.status != "REJECTED")
                                    .ToList());
                    else
                        listUnFormalDocumentsPlatforma =
                            new TeltaRexBindingList<ItemDocumentsPlatforma>(
                                listAllDocumentsPlatforma
                                    .Where(x => x.type == "UNFORMALIZED")
                                    .ToList());
                    bsUnFormalDocs.DataSource = listUnFormalDocumentsPlatforma;
                    break;
            }
        }

        private void GetDocPlatforma()
        {
            try
            {
                // The formal types are sent as one comma-separated string. A false result ends the
                // whole method, so the unformalized request is skipped too.
                if (!methods.GetDocuments("UTD, NEW_UTD, COR_UTD, NEW_COR_UTD, TRADE")) return;

                // A payload under five characters, such as "[]", is only logged here, and parsing
                // still continues.
                if(methods.documentsJson.Length < 5) AppLogs.MessageLog($"Нет документов для отображения", ELogStatus.Warning);

                // A body equal to "Error" is five characters long and passes the length check
                // above, so it needs this separate test.
                if (methods.documentsJson == @"Error")
                {
                    AppLogs.MessageLog(@"Во время запроса Документов произошла ошибка.", ELogStatus.Warning);
                    return;
                }

                // first
                var listFirstPlatforma = JsonConvert.DeserializeObject<IEnumerable<ItemDocumentsPlatforma>>(methods.documentsJson);
                if (listFirstPlatforma == null)
                    return;

                // The full list is replaced here, and the second block appends to it. The formal
                // request must therefore run first.
                listAllDocumentsPlatforma = new TeltaRexBindingList<ItemDocumentsPlatforma>(listFirstPlatforma.ToList());
                listFormalDocumentsPlatforma = new TeltaRexBindingList<ItemDocumentsPlatforma>(listAllDocumentsPlatforma.Where(x => x.type != "UNFORMALIZED").ToList());

                // GroupJoin keeps every document, even one with no database row, and only the
                // first matching row is used. The numeric id is converted to a string to compare
                // with DocID. Documents with no match keep their deserialized values.
                var join = listFormalDocumentsPlatforma.GroupJoin(listDataBaseDocs,
                    d => d.id.ToString(),
                    s => s.DocID,
                    (d, s) =>
                    {
                        DataBaseDocs dt = s.FirstOrDefault();
                        if (dt != null)
                        {
                            d.BaseDocNumer = dt.OperNumber;
                            d.IdBase = dt.ID;
                            d.StatusBaseInt = dt.StatusInt;
                        }
                        return d;
                    });

                // GroupJoin is deferred, so the lambda that writes BaseDocNumer, IdBase and
                // StatusBaseInt runs only when ToList enumerates it here.
                listFormalDocumentsPlatforma = new TeltaRexBindingList<ItemDocumentsPlatforma>(join.ToList());

                bsFormalDocs.DataSource = listFormalDocumentsPlatforma;

                // The join result is bound first, then the checkbox filter rebinds a narrowed
                // copy.
                FilterDocFormal();
            }
            catch (Exception ex)
            {
                // The raw response JSON is logged with the error. Because the exception is caught
                // here, the unformalized block below still runs.
                AppLogs.MessageLog("Метод [GetDocPlatforma]\n" + "Запрос формализованных " + "документов" + "\n" + ex.Message + "\n\n" + methods.documentsJson + "\n", ELogStatus.Critical);
            }

            try
            {
                //second
                if (!methods.GetDocuments("UNFORMALIZED")) return;

                // Unlike the formal block, a payload under five characters ends the method here,
                // so the unformalized list keeps its previous contents.
                if (methods.documentsJson.Length < 5)
                {
                    AppLogs.MessageLog(@"Нет документов для отображения", ELogStatus.Warning);
                    return;
                }

                if (methods.documentsJson == @"Error")
                {
                    AppLogs.MessageLog(@"Во время запроса Документов произошла ошибка.", ELogStatus.Warning);
                    return;
                }

                var listSecondPlatforma = JsonConvert.DeserializeObject<IEnumerable<ItemDocumentsPlatforma>>(methods.documentsJson);

                
                // Appending makes listAllDocumentsPlatforma hold both formal and unformalized
                // documents. FilterDocFormal and FilterDocUnFormal then split them again by type.
                foreach (var p in listSecondPlatforma.ToList())
                    listAllDocumentsPlatforma.Add(p);

                
                // The unformalized list is taken from the combined list, so it includes only rows
                // whose type is exactly UNFORMALIZED.
                listUnFormalDocumentsPlatforma = new TeltaRexBindingList<ItemDocumentsPlatforma>(listAllDocumentsPlatforma.Where(x => x.type == "UNFORMALIZED").ToList());

                var joinUnF = listUnFormalDocumentsPlatforma.GroupJoin(listDataBaseDocs,
                    d => d.id.ToString(),
                    s => s.DocID,
                    (d, s) =>
                    {
                        DataBaseDocs dt = s.FirstOrDefault();
                        if (dt != null)
                        {
                            d.StatusBaseInt = dt.StatusInt;
                            d.BaseDocNumer = dt.OperNumber;
                            d.IdBase = dt.ID;
                        }
                        return d;
                    });

                listUnFormalDocumentsPlatforma = new TeltaRexBindingList<ItemDocumentsPlatforma>(joinUnF.ToList());

                // Sender names are looked up once per distinct sender id rather than once per
                // document.
                if (listUnFormalDocumentsPlatforma.Count() != 0)
                {
                    //получаем уникальный список Senderov
                    List<string> senderListUn = listUnFormalDocumentsPlatforma.Select(x => x.sender.id).ToList().Distinct().ToList();

                    foreach (var supp in senderListUn.Distinct())
                    {
                        object obj;
                        // GetRecipient returns its result as an object through the out parameter.
                        // A null result is skipped; otherwise the result is cast to a
                        // RecipientData sequence.
                        methods.GetRecipient(supp, out obj);
                        if (obj == null) continue;

                        foreach (var rec in (IEnumerable<RecipientData>) obj)
                        {
                            if (rec == null)
                                continue;
                            // Every document whose sender id equals the recipient's Gid gets that
                            // recipient's name.
                            foreach (var row in listUnFormalDocumentsPlatforma.Where(x => x.sender.id == rec.Gid))
                                row.UnformalSellerName = rec.Details.Name.ToString();
                        }
                    }
                }

                bsUnFormalDocs.DataSource = listUnFormalDocumentsPlatforma;

                // Binding happens before filtering, so the filter can replace the source with the
                // checkbox-filtered copy.
                FilterDocUnFormal();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog("Метод [GetDocPlatforma]\n" + "Запрос неформализованных " + "документов" + "\n" + ex.Message + "\n\n" + methods.documentsJson + "\n", ELogStatus.Critical);
            }
        }

        #region CheckedChanged

        /// <summary>
        /// Toggling the checkbox reapplies the filter to the already loaded full list without a new
        /// request.
        /// </summary>
        private void chbNoViewUnFormal_CheckedChanged(object sender, EventArgs e)
        {
            FilterDocUnFormal();
        }

        #endregion
        /// <summary>
        /// Получить список настроек ЭДО (Устройства с провайдером активного ЭДО).
        /// <br>НДС, ТипМарки, Группа(НомаркТов), Группа(Маркт))</br>
        /// </summary>
        /// <param name="edoSetings">Вывод</param>
        private void SelectCurrentEDO(out List<EdoSetings> edoSetings)
        {
            // The list starts empty, so when no device matches, the caller receives an empty list
            // rather than null.
            edoSetings = new List<EdoSetings>();

            // A device matches when its Driver equals the current provider and its ObjectID equals
            // the current EDO object's ID. Each match yields one entry.
            foreach (var device in DevicesRegistry.OfTypeActive<EdoDevice>().Where(d => d.Driver == CurrentSettings_v2.EDOProvider && d.ObjectID == CurrentSettings_v2.EDOObject.ID))
            {
                var edoSeting = new EdoSetings();
                edoSeting.SNO = device.TaxSystem;

                int markGroup;
                int noMarkGroup;
                // GetGroup runs once per device, so each device reloads the groups and may create
                // missing ones.
                GetGroup(device, out markGroup, out noMarkGroup);
                
                edoSeting.GroupNoMark = noMarkGroup;
                edoSeting.Group = markGroup;
                edoSeting.TypeMark = device.MarkType;
                edoSeting.TypeMark_Name = device.Name;
                edoSeting.VAT = device.VatGroupID;
                
                edoSetings.Add(edoSeting);
            }
        }

        /// <summary>
        /// Получить ID группы, которая назначается для записанных товаров.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="markGroup"></param>
        /// <param name="NoMarkGroup"></param>
        private void GetGroup(EdoDevice device, out int markGroup, out int NoMarkGroup)
        {
            // The outputs start at 0 so that every path assigns them before returning.
            markGroup = 0;
            NoMarkGroup = 0;
            int parentGroup = 0;

            var groupAllocated = device.GroupAllocate;

            DictionaryGroups.GetAll(out List<DictionaryGroups> groupsResult, 0, false);

            // The shared cache is cleared and refilled on every call, so it reflects the groups as
            // read by DictionaryGroups.GetAll.
            TeltaRexData.GoodsGroups.Clear();
            TeltaRexData.GoodsGroups.AddRange(groupsResult);

            int goodGroup = ConvertString.ToInt(device.NewGoodGroup);

            // A configured group id that is not in the cache is logged and reset to 0. This falls
            // back to the group named ЭДО.
            if (TeltaRexData.GoodsGroups.FirstOrDefault(x => x.ID == goodGroup) == null)
            {
                AppLogs.MessageLog($"Группа товаров с ID= {goodGroup} не была найдена. Новые товары будут созданы в группу с названием [\"ЭДО\"]", ELogStatus.Critical);
                goodGroup = 0;
            }
                
            if (goodGroup == 0)
            {
                // The ЭДО group is searched by name across all groups regardless of parent. When
                // missing, it is created at the root with parent 0.
                var iEdoGroups = TeltaRexData.GoodsGroups.FirstOrDefault(x => x.Name == @"ЭДО");

                if (iEdoGroups == null)
                {
                    parentGroup = DictionaryGroups.CreateGroup(ECodeDataType.Goods, @"ЭДО", 0);
                }
                else
                {
                    parentGroup = iEdoGroups.ID;
                }
            }
            else
            {
                parentGroup = goodGroup;
            }
            
            // With GroupAllocate set, marked and unmarked goods each get a child group under the
            // parent. For example, with parent 12 and no existing children, two groups are created
            // under 12. Without allocation, both outputs are 12.
            if (groupAllocated)
            {
                var iMarkedGroups = TeltaRexData.GoodsGroups.FirstOrDefault(x => x.ParentID == parentGroup && x.Name == "Маркированный товар");
                if (iMarkedGroups == null)
                {
                    markGroup = DictionaryGroups.CreateGroup(ECodeDataType.Goods, @"Маркированный товар", parentGroup);
                }
                else
                {
                    markGroup = iMarkedGroups.ID;
                }


                // Children are matched on both ParentID and name, so same-named groups under other
                // parents are not reused.
                var iUnmarkedGroups = TeltaRexData.GoodsGroups.FirstOrDefault(x => x.ParentID == parentGroup && x.Name == "Немаркированный товар");
                if (iUnmarkedGroups == null)
                {
                    NoMarkGroup = DictionaryGroups.CreateGroup(ECodeDataType.Goods, @"Немаркированный товар", parentGroup);
                }
                else
                {
                    NoMarkGroup = iUnmarkedGroups.ID;
                }

            }
            else
            {
                NoMarkGroup = parentGroup;
                markGroup = parentGroup;
            }
        }

        /// <summary>
        /// Сохранить проводник сессии
        /// </summary>
        /// <param name="edo"></param>
        private static void SaveEdoBridge(EdoDevice edo)
        {
            // A null device is ignored and nothing is written.
            if (edo == null)
                return;

            // Upsert must precede Save so that the persisted registry includes this device's
            // current state.
            DevicesRegistry.Upsert(edo);
            DevicesRegistry.Save();
        }
    }
}
