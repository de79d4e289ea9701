namespace ZalvaLio.Translate {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Russian {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Russian() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZalvaLio.Translate.Russian", typeof(Russian).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AccessDeviceManager {
            get {
                return ResourceManager.GetString("AccessDeviceManager", resourceCulture);
            }
        }

        internal static string AccessReportX {
            get {
                return ResourceManager.GetString("AccessReportX", resourceCulture);
            }
        }

        internal static string AccessReportZ {
            get {
                return ResourceManager.GetString("AccessReportZ", resourceCulture);
            }
        }

        internal static string AccessStartScreen {
            get {
                return ResourceManager.GetString("AccessStartScreen", resourceCulture);
            }
        }

        internal static string AddFirstRow {
            get {
                return ResourceManager.GetString("AddFirstRow", resourceCulture);
            }
        }

        internal static string AdvancedInfoReceipt {
            get {
                return ResourceManager.GetString("AdvancedInfoReceipt", resourceCulture);
            }
        }

        internal static string AdvancedNumPad {
            get {
                return ResourceManager.GetString("AdvancedNumPad", resourceCulture);
            }
        }

        internal static string AlcoholeSaleNotUTM {
            get {
                return ResourceManager.GetString("AlcoholeSaleNotUTM", resourceCulture);
            }
        }

        internal static string AlcoholeSaleTime {
            get {
                return ResourceManager.GetString("AlcoholeSaleTime", resourceCulture);
            }
        }

        internal static string AlcoholMinus {
            get {
                return ResourceManager.GetString("AlcoholMinus", resourceCulture);
            }
        }

        internal static string AllowUncheckedMarks {
            get {
                return ResourceManager.GetString("AllowUncheckedMarks", resourceCulture);
            }
        }

        internal static string AtGame {
            get {
                return ResourceManager.GetString("AtGame", resourceCulture);
            }
        }

        internal static string AuthClient {
            get {
                return ResourceManager.GetString("AuthClient", resourceCulture);
            }
        }

        internal static string AutoProduction {
            get {
                return ResourceManager.GetString("AutoProduction", resourceCulture);
            }
        }

        internal static string AutoRefreshPrices {
            get {
                return ResourceManager.GetString("AutoRefreshPrices", resourceCulture);
            }
        }

        internal static string AutoSaveDocumentInfo {
            get {
                return ResourceManager.GetString("AutoSaveDocumentInfo", resourceCulture);
            }
        }

        internal static string AutoSaveWithDate {
            get {
                return ResourceManager.GetString("AutoSaveWithDate", resourceCulture);
            }
        }

        internal static string AutoSearchDictionary {
            get {
                return ResourceManager.GetString("AutoSearchDictionary", resourceCulture);
            }
        }

        internal static string AutoUpdateFixVersion {
            get {
                return ResourceManager.GetString("AutoUpdateFixVersion", resourceCulture);
            }
        }

        internal static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }

        internal static string Banknotes {
            get {
                return ResourceManager.GetString("Banknotes", resourceCulture);
            }
        }

        internal static string BarcodeScannerPort {
            get {
                return ResourceManager.GetString("BarcodeScannerPort", resourceCulture);
            }
        }

        internal static string BonusesAvailable {
            get {
                return ResourceManager.GetString("BonusesAvailable", resourceCulture);
            }
        }

        internal static string BonusesPay {
            get {
                return ResourceManager.GetString("BonusesPay", resourceCulture);
            }
        }

        internal static string CalcPrice {
            get {
                return ResourceManager.GetString("CalcPrice", resourceCulture);
            }
        }

        internal static string CancelOrder {
            get {
                return ResourceManager.GetString("CancelOrder", resourceCulture);
            }
        }

        internal static string CashPay {
            get {
                return ResourceManager.GetString("CashPay", resourceCulture);
            }
        }

        internal static string ChangeBonuses {
            get {
                return ResourceManager.GetString("ChangeBonuses", resourceCulture);
            }
        }

        internal static string ChangeDateDoc {
            get {
                return ResourceManager.GetString("ChangeDateDoc", resourceCulture);
            }
        }

        internal static string ChangeGood {
            get {
                return ResourceManager.GetString("ChangeGood", resourceCulture);
            }
        }

        internal static string ChangeGoodName {
            get {
                return ResourceManager.GetString("ChangeGoodName", resourceCulture);
            }
        }

        internal static string ChangeGroupPositionInShop {
            get {
                return ResourceManager.GetString("ChangeGroupPositionInShop", resourceCulture);
            }
        }

        internal static string ChangeMeasureQuantity {
            get {
                return ResourceManager.GetString("ChangeMeasureQuantity", resourceCulture);
            }
        }

        internal static string ChangeObject {
            get {
                return ResourceManager.GetString("ChangeObject", resourceCulture);
            }
        }

        internal static string ChangePartner {
            get {
                return ResourceManager.GetString("ChangePartner", resourceCulture);
            }
        }

        internal static string ChangePartnerFront {
            get {
                return ResourceManager.GetString("ChangePartnerFront", resourceCulture);
            }
        }

        internal static string ChangePrice {
            get {
                return ResourceManager.GetString("ChangePrice", resourceCulture);
            }
        }

        internal static string ChangeQuantity {
            get {
                return ResourceManager.GetString("ChangeQuantity", resourceCulture);
            }
        }

        internal static string ChangeStatus {
            get {
                return ResourceManager.GetString("ChangeStatus", resourceCulture);
            }
        }

        internal static string ChangeUser {
            get {
                return ResourceManager.GetString("ChangeUser", resourceCulture);
            }
        }

        internal static string CheckDateTimeFP {
            get {
                return ResourceManager.GetString("CheckDateTimeFP", resourceCulture);
            }
        }

        internal static string CheckLastStart {
            get {
                return ResourceManager.GetString("CheckLastStart", resourceCulture);
            }
        }

        internal static string CheckDeferReceipts {
            get {
                return ResourceManager.GetString("CheckDeferReceipts", resourceCulture);
            }
        }

        internal static string ClearOperation {
            get {
                return ResourceManager.GetString("ClearOperation", resourceCulture);
            }
        }

        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        internal static string CloseShop {
            get {
                return ResourceManager.GetString("CloseShop", resourceCulture);
            }
        }

        internal static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }

        internal static string CreatedMeasure {
            get {
                return ResourceManager.GetString("CreatedMeasure", resourceCulture);
            }
        }

        internal static string CreatedNotification {
            get {
                return ResourceManager.GetString("CreatedNotification", resourceCulture);
            }
        }

        internal static string CreatedObject {
            get {
                return ResourceManager.GetString("CreatedObject", resourceCulture);
            }
        }

        internal static string CreatedOrganization {
            get {
                return ResourceManager.GetString("CreatedOrganization", resourceCulture);
            }
        }

        internal static string CreatedPartner {
            get {
                return ResourceManager.GetString("CreatedPartner", resourceCulture);
            }
        }

        internal static string CreatedTable {
            get {
                return ResourceManager.GetString("CreatedTable", resourceCulture);
            }
        }

        internal static string CreatedUser {
            get {
                return ResourceManager.GetString("CreatedUser", resourceCulture);
            }
        }

        internal static string CreateHandleError {
            get {
                return ResourceManager.GetString("CreateHandleError", resourceCulture);
            }
        }

        internal static string CreditCartPay {
            get {
                return ResourceManager.GetString("CreditCartPay", resourceCulture);
            }
        }

        internal static string CutSymbol {
            get {
                return ResourceManager.GetString("CutSymbol", resourceCulture);
            }
        }

        internal static string Cutting {
            get {
                return ResourceManager.GetString("Cutting", resourceCulture);
            }
        }

        internal static string DefaultLabelPrinter {
            get {
                return ResourceManager.GetString("DefaultLabelPrinter", resourceCulture);
            }
        }

        internal static string DefaultQuantity {
            get {
                return ResourceManager.GetString("DefaultQuantity", resourceCulture);
            }
        }

        internal static string DeletePosition {
            get {
                return ResourceManager.GetString("DeletePosition", resourceCulture);
            }
        }

        internal static string DeleteRow {
            get {
                return ResourceManager.GetString("DeleteRow", resourceCulture);
            }
        }

        internal static string Deposit {
            get {
                return ResourceManager.GetString("Deposit", resourceCulture);
            }
        }

        internal static string DictionaryDataInputIncorrect {
            get {
                return ResourceManager.GetString("DictionaryDataInputIncorrect", resourceCulture);
            }
        }

        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }

        internal static string Discount {
            get {
                return ResourceManager.GetString("Discount", resourceCulture);
            }
        }

        internal static string DiscountReceipt {
            get {
                return ResourceManager.GetString("DiscountReceipt", resourceCulture);
            }
        }

        internal static string DisplayOrders {
            get {
                return ResourceManager.GetString("DisplayOrders", resourceCulture);
            }
        }

        internal static string DocumentManagerFront {
            get {
                return ResourceManager.GetString("DocumentManagerFront", resourceCulture);
            }
        }

        internal static string EmployeeFront {
            get {
                return ResourceManager.GetString("EmployeeFront", resourceCulture);
            }
        }

        internal static string DublicationGoodByBarcode {
            get {
                return ResourceManager.GetString("DublicationGoodByBarcode", resourceCulture);
            }
        }

        internal static string EditOrder {
            get {
                return ResourceManager.GetString("EditOrder", resourceCulture);
            }
        }

        internal static string EDOAccessSignNoPurchase {
            get {
                return ResourceManager.GetString("EDOAccessSignNoPurchase", resourceCulture);
            }
        }

        internal static string EGAIS_DemoMode {
            get {
                return ResourceManager.GetString("EGAIS_DemoMode", resourceCulture);
            }
        }

        internal static string EGAIS_DocSaveFiles {
            get {
                return ResourceManager.GetString("EGAIS_DocSaveFiles", resourceCulture);
            }
        }

        internal static string EGAIS_OpenViewMarks {
            get {
                return ResourceManager.GetString("EGAIS_OpenViewMarks", resourceCulture);
            }
        }

        internal static string EGAIS_SendDoc {
            get {
                return ResourceManager.GetString("EGAIS_SendDoc", resourceCulture);
            }
        }

        internal static string EGAIS_ViewDocUTM {
            get {
                return ResourceManager.GetString("EGAIS_ViewDocUTM", resourceCulture);
            }
        }

        internal static string EgaisAutoSendQauntity {
            get {
                return ResourceManager.GetString("EgaisAutoSendQauntity", resourceCulture);
            }
        }

        internal static string EmployeesGroups {
            get {
                return ResourceManager.GetString("EmployeesGroups", resourceCulture);
            }
        }

        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }

        internal static string EnterQuantity {
            get {
                return ResourceManager.GetString("EnterQuantity", resourceCulture);
            }
        }

        internal static string EnterWithPC {
            get {
                return ResourceManager.GetString("EnterWithPC", resourceCulture);
            }
        }

        internal static string ErrorDeviceUnidentified {
            get {
                return ResourceManager.GetString("ErrorDeviceUnidentified", resourceCulture);
            }
        }

        internal static string ErrorLabelPrint {
            get {
                return ResourceManager.GetString("ErrorLabelPrint", resourceCulture);
            }
        }

        internal static string ErrorLabelPrintNoData {
            get {
                return ResourceManager.GetString("ErrorLabelPrintNoData", resourceCulture);
            }
        }

        internal static string ErrorNotCreateComponentDriver {
            get {
                return ResourceManager.GetString("ErrorNotCreateComponentDriver", resourceCulture);
            }
        }

        internal static string ExactAmount {
            get {
                return ResourceManager.GetString("ExactAmount", resourceCulture);
            }
        }

        internal static string ExternalKeyboard {
            get {
                return ResourceManager.GetString("ExternalKeyboard", resourceCulture);
            }
        }

        internal static string FastSearchGood {
            get {
                return ResourceManager.GetString("FastSearchGood", resourceCulture);
            }
        }

        internal static string FirstSelectGood {
            get {
                return ResourceManager.GetString("FirstSelectGood", resourceCulture);
            }
        }

        internal static string FiscalReportShow {
            get {
                return ResourceManager.GetString("FiscalReportShow", resourceCulture);
            }
        }

        internal static string FontGridsFront {
            get {
                return ResourceManager.GetString("FontGridsFront", resourceCulture);
            }
        }

        internal static string Foolproof {
            get {
                return ResourceManager.GetString("Foolproof", resourceCulture);
            }
        }

        internal static string FrontMode {
            get {
                return ResourceManager.GetString("FrontMode", resourceCulture);
            }
        }

        internal static string FrontSearchPanel {
            get {
                return ResourceManager.GetString("FrontSearchPanel", resourceCulture);
            }
        }

        internal static string FrontSettings {
            get {
                return ResourceManager.GetString("FrontSettings", resourceCulture);
            }
        }

        internal static string GetCatchReceipt {
            get {
                return ResourceManager.GetString("GetCatchReceipt", resourceCulture);
            }
        }

        internal static string GetScaleWeight {
            get {
                return ResourceManager.GetString("GetScaleWeight", resourceCulture);
            }
        }

        internal static string GoodButtonHeight {
            get {
                return ResourceManager.GetString("GoodButtonHeight", resourceCulture);
            }
        }

        internal static string GoodButtonPrice {
            get {
                return ResourceManager.GetString("GoodButtonPrice", resourceCulture);
            }
        }

        internal static string GoodButtonPriceForeColor {
            get {
                return ResourceManager.GetString("GoodButtonPriceForeColor", resourceCulture);
            }
        }

        internal static string GoodButtonStyle {
            get {
                return ResourceManager.GetString("GoodButtonStyle", resourceCulture);
            }
        }

        internal static string GoodCountButtons {
            get {
                return ResourceManager.GetString("GoodCountButtons", resourceCulture);
            }
        }

        internal static string GoodPrint {
            get {
                return ResourceManager.GetString("GoodPrint", resourceCulture);
            }
        }

        internal static string GoodReceiptFront {
            get {
                return ResourceManager.GetString("GoodReceiptFront", resourceCulture);
            }
        }

        internal static string Goods {
            get {
                return ResourceManager.GetString("Goods", resourceCulture);
            }
        }

        internal static string GoodsGroupsColumnsCount {
            get {
                return ResourceManager.GetString("GoodsGroupsColumnsCount", resourceCulture);
            }
        }

        internal static string GoodsGroupsCookMonitor {
            get {
                return ResourceManager.GetString("GoodsGroupsCookMonitor", resourceCulture);
            }
        }

        internal static string GoodsStopList {
            get {
                return ResourceManager.GetString("GoodsStopList", resourceCulture);
            }
        }

        internal static string GrantAccessForSpecialFunctions {
            get {
                return ResourceManager.GetString("GrantAccessForSpecialFunctions", resourceCulture);
            }
        }

        internal static string GroupColumnsCount {
            get {
                return ResourceManager.GetString("GroupColumnsCount", resourceCulture);
            }
        }

        internal static string GroupGoodButtonHeight {
            get {
                return ResourceManager.GetString("GroupGoodButtonHeight", resourceCulture);
            }
        }

        internal static string HelpMePath {
            get {
                return ResourceManager.GetString("HelpMePath", resourceCulture);
            }
        }

        internal static string HideGoodPriceIn {
            get {
                return ResourceManager.GetString("HideGoodPriceIn", resourceCulture);
            }
        }

        internal static string HideGoodsZeroInObject {
            get {
                return ResourceManager.GetString("HideGoodsZeroInObject", resourceCulture);
            }
        }

        internal static string HideRealQuantity {
            get {
                return ResourceManager.GetString("HideRealQuantity", resourceCulture);
            }
        }

        internal static string HideSymbolCardNumber {
            get {
                return ResourceManager.GetString("HideSymbolCardNumber", resourceCulture);
            }
        }

        internal static string IntervalAutoSave {
            get {
                return ResourceManager.GetString("IntervalAutoSave", resourceCulture);
            }
        }

        internal static string IntervalRemoveReserved {
            get {
                return ResourceManager.GetString("IntervalRemoveReserved", resourceCulture);
            }
        }

        internal static string Inventory {
            get {
                return ResourceManager.GetString("Inventory", resourceCulture);
            }
        }

        internal static string InventoryPrice {
            get {
                return ResourceManager.GetString("InventoryPrice", resourceCulture);
            }
        }

        internal static string Invoice {
            get {
                return ResourceManager.GetString("Invoice", resourceCulture);
            }
        }

        internal static string IsOpenMasterDatabase {
            get {
                return ResourceManager.GetString("IsOpenMasterDatabase", resourceCulture);
            }
        }

        internal static string IsPrintFP {
            get {
                return ResourceManager.GetString("IsPrintFP", resourceCulture);
            }
        }

        internal static string KeyboardSize {
            get {
                return ResourceManager.GetString("KeyboardSize", resourceCulture);
            }
        }

        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }

        internal static string LoadScale {
            get {
                return ResourceManager.GetString("LoadScale", resourceCulture);
            }
        }

        internal static string ManualSelectionModifiers {
            get {
                return ResourceManager.GetString("ManualSelectionModifiers", resourceCulture);
            }
        }

        internal static string MassCreateTables_OK {
            get {
                return ResourceManager.GetString("MassCreateTables_OK", resourceCulture);
            }
        }

        internal static string MassCreateTables_Select {
            get {
                return ResourceManager.GetString("MassCreateTables_Select", resourceCulture);
            }
        }

        internal static string MaximumAllowedQuantity {
            get {
                return ResourceManager.GetString("MaximumAllowedQuantity", resourceCulture);
            }
        }

        internal static string MaximumAllowedQuantityApply {
            get {
                return ResourceManager.GetString("MaximumAllowedQuantityApply", resourceCulture);
            }
        }

        internal static string MaximumAllowedQuantityQuestion {
            get {
                return ResourceManager.GetString("MaximumAllowedQuantityQuestion", resourceCulture);
            }
        }

        internal static string MenuTemplate {
            get {
                return ResourceManager.GetString("MenuTemplate", resourceCulture);
            }
        }

        internal static string MessageNotFindGood {
            get {
                return ResourceManager.GetString("MessageNotFindGood", resourceCulture);
            }
        }

        internal static string MethodDiscountReceipt {
            get {
                return ResourceManager.GetString("MethodDiscountReceipt", resourceCulture);
            }
        }

        internal static string MethodRound {
            get {
                return ResourceManager.GetString("MethodRound", resourceCulture);
            }
        }

        internal static string MethodSelectPrice {
            get {
                return ResourceManager.GetString("MethodSelectPrice", resourceCulture);
            }
        }

        internal static string MinQuantityChanged {
            get {
                return ResourceManager.GetString("MinQuantityChanged", resourceCulture);
            }
        }

        internal static string MoneyIn {
            get {
                return ResourceManager.GetString("MoneyIn", resourceCulture);
            }
        }

        internal static string MoneyOut {
            get {
                return ResourceManager.GetString("MoneyOut", resourceCulture);
            }
        }

        internal static string MonitorGridFont {
            get {
                return ResourceManager.GetString("MonitorGridFont", resourceCulture);
            }
        }

        internal static string MonitorGridSize {
            get {
                return ResourceManager.GetString("MonitorGridSize", resourceCulture);
            }
        }

        internal static string MonitorImageSize {
            get {
                return ResourceManager.GetString("MonitorImageSize", resourceCulture);
            }
        }

        internal static string MonitorIndex {
            get {
                return ResourceManager.GetString("MonitorIndex", resourceCulture);
            }
        }

        internal static string MonitorType {
            get {
                return ResourceManager.GetString("MonitorType", resourceCulture);
            }
        }

        internal static string MoveFirst {
            get {
                return ResourceManager.GetString("MoveFirst", resourceCulture);
            }
        }

        internal static string MoveLast {
            get {
                return ResourceManager.GetString("MoveLast", resourceCulture);
            }
        }

        internal static string MoveNext {
            get {
                return ResourceManager.GetString("MoveNext", resourceCulture);
            }
        }

        internal static string MovePrevious {
            get {
                return ResourceManager.GetString("MovePrevious", resourceCulture);
            }
        }

        internal static string MultiPay {
            get {
                return ResourceManager.GetString("MultiPay", resourceCulture);
            }
        }

        internal static string NewOrder {
            get {
                return ResourceManager.GetString("NewOrder", resourceCulture);
            }
        }

        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }

        internal static string NotAccessForSpecialFunctions {
            get {
                return ResourceManager.GetString("NotAccessForSpecialFunctions", resourceCulture);
            }
        }

        internal static string NotAccessUser {
            get {
                return ResourceManager.GetString("NotAccessUser", resourceCulture);
            }
        }

        internal static string NotAccessUserForOperations {
            get {
                return ResourceManager.GetString("NotAccessUserForOperations", resourceCulture);
            }
        }

        internal static string NotClose {
            get {
                return ResourceManager.GetString("NotClose", resourceCulture);
            }
        }

        internal static string NoteAtChangePrice {
            get {
                return ResourceManager.GetString("NoteAtChangePrice", resourceCulture);
            }
        }

        internal static string NoteAtDeletePosition {
            get {
                return ResourceManager.GetString("NoteAtDeletePosition", resourceCulture);
            }
        }

        internal static string NoteCountButtons {
            get {
                return ResourceManager.GetString("NoteCountButtons", resourceCulture);
            }
        }

        internal static string NoteMask {
            get {
                return ResourceManager.GetString("NoteMask", resourceCulture);
            }
        }

        internal static string NotFiscalPrint {
            get {
                return ResourceManager.GetString("NotFiscalPrint", resourceCulture);
            }
        }

        internal static string NotFiscalPrint_small {
            get {
                return ResourceManager.GetString("NotFiscalPrint_small", resourceCulture);
            }
        }

        internal static string NotPay {
            get {
                return ResourceManager.GetString("NotPay", resourceCulture);
            }
        }

        internal static string NumberOfDecimal {
            get {
                return ResourceManager.GetString("NumberOfDecimal", resourceCulture);
            }
        }

        internal static string NumPadButtons {
            get {
                return ResourceManager.GetString("NumPadButtons", resourceCulture);
            }
        }

        internal static string NumPadSize {
            get {
                return ResourceManager.GetString("NumPadSize", resourceCulture);
            }
        }

        internal static string Object {
            get {
                return ResourceManager.GetString("Object", resourceCulture);
            }
        }

        internal static string Objects {
            get {
                return ResourceManager.GetString("Objects", resourceCulture);
            }
        }

        internal static string OfflinePOS {
            get {
                return ResourceManager.GetString("OfflinePOS", resourceCulture);
            }
        }

        internal static string OfflinePOS_small {
            get {
                return ResourceManager.GetString("OfflinePOS_small", resourceCulture);
            }
        }

        internal static string OlegonAPI {
            get {
                return ResourceManager.GetString("OlegonAPI", resourceCulture);
            }
        }

        internal static string OnDelivery {
            get {
                return ResourceManager.GetString("OnDelivery", resourceCulture);
            }
        }

        internal static string OpenAdvPanel {
            get {
                return ResourceManager.GetString("OpenAdvPanel", resourceCulture);
            }
        }

        internal static string OpenAndNewDeferReceipt {
            get {
                return ResourceManager.GetString("OpenAndNewDeferReceipt", resourceCulture);
            }
        }

        internal static string OpenBottle {
            get {
                return ResourceManager.GetString("OpenBottle", resourceCulture);
            }
        }

        internal static string OpenClientEmailSMS {
            get {
                return ResourceManager.GetString("OpenClientEmailSMS", resourceCulture);
            }
        }

        internal static string OpenDeviceManager {
            get {
                return ResourceManager.GetString("OpenDeviceManager", resourceCulture);
            }
        }

        internal static string OpenDictionaryGoods {
            get {
                return ResourceManager.GetString("OpenDictionaryGoods", resourceCulture);
            }
        }

        internal static string OpenDocuments {
            get {
                return ResourceManager.GetString("OpenDocuments", resourceCulture);
            }
        }

        internal static string OpenDrawer {
            get {
                return ResourceManager.GetString("OpenDrawer", resourceCulture);
            }
        }

        internal static string OpenFavourites {
            get {
                return ResourceManager.GetString("OpenFavourites", resourceCulture);
            }
        }

        internal static string OpenImage {
            get {
                return ResourceManager.GetString("OpenImage", resourceCulture);
            }
        }

        internal static string OpenInformation {
            get {
                return ResourceManager.GetString("OpenInformation", resourceCulture);
            }
        }

        internal static string OpenNote {
            get {
                return ResourceManager.GetString("OpenNote", resourceCulture);
            }
        }

        internal static string OrderClient {
            get {
                return ResourceManager.GetString("OrderClient", resourceCulture);
            }
        }

        internal static string OrderGoodsInFront {
            get {
                return ResourceManager.GetString("OrderGoodsInFront", resourceCulture);
            }
        }

        internal static string OrderPanelSizeInFront {
            get {
                return ResourceManager.GetString("OrderPanelSizeInFront", resourceCulture);
            }
        }

        internal static string OrderPanelVerticalInFront {
            get {
                return ResourceManager.GetString("OrderPanelVerticalInFront", resourceCulture);
            }
        }

        internal static string Orders {
            get {
                return ResourceManager.GetString("Orders", resourceCulture);
            }
        }

        internal static string Organizations {
            get {
                return ResourceManager.GetString("Organizations", resourceCulture);
            }
        }

        internal static string Partner {
            get {
                return ResourceManager.GetString("Partner", resourceCulture);
            }
        }

        internal static string PartnerCardNumberPrefix {
            get {
                return ResourceManager.GetString("PartnerCardNumberPrefix", resourceCulture);
            }
        }

        internal static string Partners {
            get {
                return ResourceManager.GetString("Partners", resourceCulture);
            }
        }

        internal static string PartnerSelectionWindow {
            get {
                return ResourceManager.GetString("PartnerSelectionWindow", resourceCulture);
            }
        }

        internal static string PathDirectoryImages {
            get {
                return ResourceManager.GetString("PathDirectoryImages", resourceCulture);
            }
        }

        internal static string PathOffline {
            get {
                return ResourceManager.GetString("PathOffline", resourceCulture);
            }
        }

        internal static string Pay {
            get {
                return ResourceManager.GetString("Pay", resourceCulture);
            }
        }

        internal static string PayAvans {
            get {
                return ResourceManager.GetString("PayAvans", resourceCulture);
            }
        }

        internal static string PayBank {
            get {
                return ResourceManager.GetString("PayBank", resourceCulture);
            }
        }

        internal static string PayCard {
            get {
                return ResourceManager.GetString("PayCard", resourceCulture);
            }
        }

        internal static string PayCredit {
            get {
                return ResourceManager.GetString("PayCredit", resourceCulture);
            }
        }

        internal static string PayQrClientID {
            get {
                return ResourceManager.GetString("PayQrClientID", resourceCulture);
            }
        }

        internal static string PayQrClientSecret {
            get {
                return ResourceManager.GetString("PayQrClientSecret", resourceCulture);
            }
        }

        internal static string PayQrDeviceID {
            get {
                return ResourceManager.GetString("PayQrDeviceID", resourceCulture);
            }
        }

        internal static string PayQrURL {
            get {
                return ResourceManager.GetString("PayQrURL", resourceCulture);
            }
        }

        internal static string PaySumClient {
            get {
                return ResourceManager.GetString("PaySumClient", resourceCulture);
            }
        }

        internal static string PlanTables {
            get {
                return ResourceManager.GetString("PlanTables", resourceCulture);
            }
        }

        internal static string PollClient {
            get {
                return ResourceManager.GetString("PollClient", resourceCulture);
            }
        }

        internal static string PrefixBarcode {
            get {
                return ResourceManager.GetString("PrefixBarcode", resourceCulture);
            }
        }

        internal static string PrefixWeight {
            get {
                return ResourceManager.GetString("PrefixWeight", resourceCulture);
            }
        }

        internal static string Prepay {
            get {
                return ResourceManager.GetString("Prepay", resourceCulture);
            }
        }

        internal static string Prepayment100 {
            get {
                return ResourceManager.GetString("Prepayment100", resourceCulture);
            }
        }

        internal static string PriceChange {
            get {
                return ResourceManager.GetString("PriceChange", resourceCulture);
            }
        }

        internal static string PriceChangeOperation {
            get {
                return ResourceManager.GetString("PriceChangeOperation", resourceCulture);
            }
        }

        internal static string PriceCheckerImageSize {
            get {
                return ResourceManager.GetString("PriceCheckerImageSize", resourceCulture);
            }
        }

        internal static string PriceCheckerPriceGroup {
            get {
                return ResourceManager.GetString("PriceCheckerPriceGroup", resourceCulture);
            }
        }

        internal static string PriceCheckerRefreshData {
            get {
                return ResourceManager.GetString("PriceCheckerRefreshData", resourceCulture);
            }
        }

        internal static string PrintAfterSelectGood {
            get {
                return ResourceManager.GetString("PrintAfterSelectGood", resourceCulture);
            }
        }

        internal static string PrintLabelAfterSelectGood {
            get {
                return ResourceManager.GetString("PrintLabelAfterSelectGood", resourceCulture);
            }
        }

        internal static string PrintFP {
            get {
                return ResourceManager.GetString("PrintFP", resourceCulture);
            }
        }

        internal static string ProblemAutoUpatePriceNestedRecipes {
            get {
                return ResourceManager.GetString("ProblemAutoUpatePriceNestedRecipes", resourceCulture);
            }
        }

        internal static string Production {
            get {
                return ResourceManager.GetString("Production", resourceCulture);
            }
        }

        internal static string Purchase {
            get {
                return ResourceManager.GetString("Purchase", resourceCulture);
            }
        }

        internal static string QuantityMinus {
            get {
                return ResourceManager.GetString("QuantityMinus", resourceCulture);
            }
        }

        internal static string RecolorGrid {
            get {
                return ResourceManager.GetString("RecolorGrid", resourceCulture);
            }
        }

        internal static string RefreshData {
            get {
                return ResourceManager.GetString("RefreshData", resourceCulture);
            }
        }

        internal static string RefreshQuickReports {
            get {
                return ResourceManager.GetString("RefreshQuickReports", resourceCulture);
            }
        }

        internal static string RefundClient {
            get {
                return ResourceManager.GetString("RefundClient", resourceCulture);
            }
        }

        internal static string RefundSupplier {
            get {
                return ResourceManager.GetString("RefundSupplier", resourceCulture);
            }
        }

        internal static string Remain {
            get {
                return ResourceManager.GetString("Remain", resourceCulture);
            }
        }

        internal static string RemoveDictionary_Question {
            get {
                return ResourceManager.GetString("RemoveDictionary_Question", resourceCulture);
            }
        }

        internal static string RemoveDictionaryCheckOperationWarning {
            get {
                return ResourceManager.GetString("RemoveDictionaryCheckOperationWarning", resourceCulture);
            }
        }

        internal static string ReportsFront {
            get {
                return ResourceManager.GetString("ReportsFront", resourceCulture);
            }
        }

        internal static string ReportX {
            get {
                return ResourceManager.GetString("ReportX", resourceCulture);
            }
        }

        internal static string ReportZ {
            get {
                return ResourceManager.GetString("ReportZ", resourceCulture);
            }
        }

        internal static string RequestSupplier {
            get {
                return ResourceManager.GetString("RequestSupplier", resourceCulture);
            }
        }

        internal static string ReserveSale {
            get {
                return ResourceManager.GetString("ReserveSale", resourceCulture);
            }
        }

        internal static string Restaurant {
            get {
                return ResourceManager.GetString("Restaurant", resourceCulture);
            }
        }

        internal static string RoundPayCard {
            get {
                return ResourceManager.GetString("RoundPayCard", resourceCulture);
            }
        }

        internal static string RowGroupByDisplay {
            get {
                return ResourceManager.GetString("RowGroupByDisplay", resourceCulture);
            }
        }

        internal static string Sale {
            get {
                return ResourceManager.GetString("Sale", resourceCulture);
            }
        }

        internal static string SaveChangePriceInBase {
            get {
                return ResourceManager.GetString("SaveChangePriceInBase", resourceCulture);
            }
        }

        internal static string SearchByProperties {
            get {
                return ResourceManager.GetString("SearchByProperties", resourceCulture);
            }
        }

        internal static string SecondMonitor {
            get {
                return ResourceManager.GetString("SecondMonitor", resourceCulture);
            }
        }

        internal static string SelectClient {
            get {
                return ResourceManager.GetString("SelectClient", resourceCulture);
            }
        }

        internal static string SelectDataForPrint {
            get {
                return ResourceManager.GetString("SelectDataForPrint", resourceCulture);
            }
        }

        internal static string SelectObject {
            get {
                return ResourceManager.GetString("SelectObject", resourceCulture);
            }
        }

        internal static string SelectPartner {
            get {
                return ResourceManager.GetString("SelectPartner", resourceCulture);
            }
        }

        internal static string SendMailErrorLog {
            get {
                return ResourceManager.GetString("SendMailErrorLog", resourceCulture);
            }
        }

        internal static string SendMarkGoodWeightInFP {
            get {
                return ResourceManager.GetString("SendMarkGoodWeightInFP", resourceCulture);
            }
        }

        internal static string SeriousMode {
            get {
                return ResourceManager.GetString("SeriousMode", resourceCulture);
            }
        }

        internal static string ServicePrintRestaurant {
            get {
                return ResourceManager.GetString("ServicePrintRestaurant", resourceCulture);
            }
        }

        internal static string ServiceReceipt {
            get {
                return ResourceManager.GetString("ServiceReceipt", resourceCulture);
            }
        }

        internal static string ShippedWork {
            get {
                return ResourceManager.GetString("ShippedWork", resourceCulture);
            }
        }

        internal static string Shop {
            get {
                return ResourceManager.GetString("Shop", resourceCulture);
            }
        }

        internal static string ShowImageButtonGoodsAndGroups {
            get {
                return ResourceManager.GetString("ShowImageButtonGoodsAndGroups", resourceCulture);
            }
        }

        internal static string ShutdownPC {
            get {
                return ResourceManager.GetString("ShutdownPC", resourceCulture);
            }
        }

        internal static string SimpleLogOn {
            get {
                return ResourceManager.GetString("SimpleLogOn", resourceCulture);
            }
        }

        internal static string SmtpEnableSSL {
            get {
                return ResourceManager.GetString("SmtpEnableSSL", resourceCulture);
            }
        }

        internal static string SmtpHost {
            get {
                return ResourceManager.GetString("SmtpHost", resourceCulture);
            }
        }

        internal static string SmtpLogin {
            get {
                return ResourceManager.GetString("SmtpLogin", resourceCulture);
            }
        }

        internal static string SmtpPassword {
            get {
                return ResourceManager.GetString("SmtpPassword", resourceCulture);
            }
        }

        internal static string SmtpPort {
            get {
                return ResourceManager.GetString("SmtpPort", resourceCulture);
            }
        }

        internal static string SpecifyNote {
            get {
                return ResourceManager.GetString("SpecifyNote", resourceCulture);
            }
        }

        internal static string StartModule {
            get {
                return ResourceManager.GetString("StartModule", resourceCulture);
            }
        }

        internal static string StateOfflinePOS {
            get {
                return ResourceManager.GetString("StateOfflinePOS", resourceCulture);
            }
        }

        internal static string StatusCancelOrder {
            get {
                return ResourceManager.GetString("StatusCancelOrder", resourceCulture);
            }
        }

        internal static string StatusOrderAfterPay {
            get {
                return ResourceManager.GetString("StatusOrderAfterPay", resourceCulture);
            }
        }

        internal static string StatusPreReceipt {
            get {
                return ResourceManager.GetString("StatusPreReceipt", resourceCulture);
            }
        }

        internal static string strAccountant {
            get {
                return ResourceManager.GetString("strAccountant", resourceCulture);
            }
        }

        internal static string strAccountantID {
            get {
                return ResourceManager.GetString("strAccountantID", resourceCulture);
            }
        }

        internal static string strAddress {
            get {
                return ResourceManager.GetString("strAddress", resourceCulture);
            }
        }

        internal static string strAddressBusiness {
            get {
                return ResourceManager.GetString("strAddressBusiness", resourceCulture);
            }
        }

        internal static string strAdministrator {
            get {
                return ResourceManager.GetString("strAdministrator", resourceCulture);
            }
        }

        internal static string strArticle {
            get {
                return ResourceManager.GetString("strArticle", resourceCulture);
            }
        }

        internal static string strAttributeID {
            get {
                return ResourceManager.GetString("strAttributeID", resourceCulture);
            }
        }

        internal static string strAttributeValue {
            get {
                return ResourceManager.GetString("strAttributeValue", resourceCulture);
            }
        }

        internal static string strAttributeValue_short {
            get {
                return ResourceManager.GetString("strAttributeValue_short", resourceCulture);
            }
        }

        internal static string strBankAccount {
            get {
                return ResourceManager.GetString("strBankAccount", resourceCulture);
            }
        }

        internal static string strBankAccount2 {
            get {
                return ResourceManager.GetString("strBankAccount2", resourceCulture);
            }
        }

        internal static string strBankCode {
            get {
                return ResourceManager.GetString("strBankCode", resourceCulture);
            }
        }

        internal static string strBankName {
            get {
                return ResourceManager.GetString("strBankName", resourceCulture);
            }
        }

        internal static string strBanknotesDescription {
            get {
                return ResourceManager.GetString("strBanknotesDescription", resourceCulture);
            }
        }

        internal static string strBankSWIFT {
            get {
                return ResourceManager.GetString("strBankSWIFT", resourceCulture);
            }
        }

        internal static string strBarcode {
            get {
                return ResourceManager.GetString("strBarcode", resourceCulture);
            }
        }

        internal static string strBarcodeWeight {
            get {
                return ResourceManager.GetString("strBarcodeWeight", resourceCulture);
            }
        }

        internal static string strBirthday {
            get {
                return ResourceManager.GetString("strBirthday", resourceCulture);
            }
        }

        internal static string strCancel {
            get {
                return ResourceManager.GetString("strCancel", resourceCulture);
            }
        }

        internal static string strCancelPayment {
            get {
                return ResourceManager.GetString("strCancelPayment", resourceCulture);
            }
        }

        internal static string strCardNumber {
            get {
                return ResourceManager.GetString("strCardNumber", resourceCulture);
            }
        }

        internal static string strCash {
            get {
                return ResourceManager.GetString("strCash", resourceCulture);
            }
        }

        internal static string strClassifierCode {
            get {
                return ResourceManager.GetString("strClassifierCode", resourceCulture);
            }
        }

        internal static string strCode {
            get {
                return ResourceManager.GetString("strCode", resourceCulture);
            }
        }

        internal static string strConnectionDatabaseFalse {
            get {
                return ResourceManager.GetString("strConnectionDatabaseFalse", resourceCulture);
            }
        }

        internal static string strConnectionDatabaseTrue {
            get {
                return ResourceManager.GetString("strConnectionDatabaseTrue", resourceCulture);
            }
        }

        internal static string strConnectionMSSQLFalse {
            get {
                return ResourceManager.GetString("strConnectionMSSQLFalse", resourceCulture);
            }
        }

        internal static string strConnectionMSSQLTrue {
            get {
                return ResourceManager.GetString("strConnectionMSSQLTrue", resourceCulture);
            }
        }

        internal static string strConsultant {
            get {
                return ResourceManager.GetString("strConsultant", resourceCulture);
            }
        }

        internal static string strCountryDescription {
            get {
                return ResourceManager.GetString("strCountryDescription", resourceCulture);
            }
        }

        internal static string strCreate {
            get {
                return ResourceManager.GetString("strCreate", resourceCulture);
            }
        }

        internal static string strCreateDatabaseFalse {
            get {
                return ResourceManager.GetString("strCreateDatabaseFalse", resourceCulture);
            }
        }

        internal static string strCreateDatabaseTrue {
            get {
                return ResourceManager.GetString("strCreateDatabaseTrue", resourceCulture);
            }
        }

        internal static string strCreatedDateTime {
            get {
                return ResourceManager.GetString("strCreatedDateTime", resourceCulture);
            }
        }

        internal static string strCreatedUserID {
            get {
                return ResourceManager.GetString("strCreatedUserID", resourceCulture);
            }
        }

        internal static string strCurrencyName {
            get {
                return ResourceManager.GetString("strCurrencyName", resourceCulture);
            }
        }

        internal static string strCurrencyValue {
            get {
                return ResourceManager.GetString("strCurrencyValue", resourceCulture);
            }
        }

        internal static string strCutting {
            get {
                return ResourceManager.GetString("strCutting", resourceCulture);
            }
        }

        internal static string strDatabase {
            get {
                return ResourceManager.GetString("strDatabase", resourceCulture);
            }
        }

        internal static string strDatabaseAlreadyExists {
            get {
                return ResourceManager.GetString("strDatabaseAlreadyExists", resourceCulture);
            }
        }

        internal static string strDatabaseName {
            get {
                return ResourceManager.GetString("strDatabaseName", resourceCulture);
            }
        }

        internal static string strDatabaseNameDescription {
            get {
                return ResourceManager.GetString("strDatabaseNameDescription", resourceCulture);
            }
        }

        internal static string strDescription {
            get {
                return ResourceManager.GetString("strDescription", resourceCulture);
            }
        }

        internal static string strDifferenceQuantity {
            get {
                return ResourceManager.GetString("strDifferenceQuantity", resourceCulture);
            }
        }

        internal static string strDirector {
            get {
                return ResourceManager.GetString("strDirector", resourceCulture);
            }
        }

        internal static string strDirectorID {
            get {
                return ResourceManager.GetString("strDirectorID", resourceCulture);
            }
        }

        internal static string strDiscount {
            get {
                return ResourceManager.GetString("strDiscount", resourceCulture);
            }
        }

        internal static string strDisplayName {
            get {
                return ResourceManager.GetString("strDisplayName", resourceCulture);
            }
        }

        internal static string strDocInDate {
            get {
                return ResourceManager.GetString("strDocInDate", resourceCulture);
            }
        }

        internal static string strDocInNote {
            get {
                return ResourceManager.GetString("strDocInNote", resourceCulture);
            }
        }

        internal static string strDocNumber {
            get {
                return ResourceManager.GetString("strDocNumber", resourceCulture);
            }
        }

        internal static string strDocPrefix {
            get {
                return ResourceManager.GetString("strDocPrefix", resourceCulture);
            }
        }

        internal static string strDocSum {
            get {
                return ResourceManager.GetString("strDocSum", resourceCulture);
            }
        }

        internal static string strEmail {
            get {
                return ResourceManager.GetString("strEmail", resourceCulture);
            }
        }

        internal static string strEmployeeDisplayName {
            get {
                return ResourceManager.GetString("strEmployeeDisplayName", resourceCulture);
            }
        }

        internal static string strEmployeeID {
            get {
                return ResourceManager.GetString("strEmployeeID", resourceCulture);
            }
        }

        internal static string strError {
            get {
                return ResourceManager.GetString("strError", resourceCulture);
            }
        }

        internal static string strExpirationDate {
            get {
                return ResourceManager.GetString("strExpirationDate", resourceCulture);
            }
        }

        internal static string strGoodID {
            get {
                return ResourceManager.GetString("strGoodID", resourceCulture);
            }
        }

        internal static string strGoodIncreasePercent {
            get {
                return ResourceManager.GetString("strGoodIncreasePercent", resourceCulture);
            }
        }

        internal static string strGoodMargin {
            get {
                return ResourceManager.GetString("strGoodMargin", resourceCulture);
            }
        }

        internal static string strGoodTotal {
            get {
                return ResourceManager.GetString("strGoodTotal", resourceCulture);
            }
        }

        internal static string strGoodVatTotal {
            get {
                return ResourceManager.GetString("strGoodVatTotal", resourceCulture);
            }
        }

        internal static string strGroupColumnsCountDescription {
            get {
                return ResourceManager.GetString("strGroupColumnsCountDescription", resourceCulture);
            }
        }

        internal static string strGroupID {
            get {
                return ResourceManager.GetString("strGroupID", resourceCulture);
            }
        }

        internal static string strGroupName {
            get {
                return ResourceManager.GetString("strGroupName", resourceCulture);
            }
        }

        internal static string strGroupReference {
            get {
                return ResourceManager.GetString("strGroupReference", resourceCulture);
            }
        }

        internal static string strID {
            get {
                return ResourceManager.GetString("strID", resourceCulture);
            }
        }

        internal static string strIdentityNumber {
            get {
                return ResourceManager.GetString("strIdentityNumber", resourceCulture);
            }
        }

        internal static string strIdentityNumber_by {
            get {
                return ResourceManager.GetString("strIdentityNumber_by", resourceCulture);
            }
        }

        internal static string strInventory {
            get {
                return ResourceManager.GetString("strInventory", resourceCulture);
            }
        }

        internal static string strInvoice {
            get {
                return ResourceManager.GetString("strInvoice", resourceCulture);
            }
        }

        internal static string strLanguage {
            get {
                return ResourceManager.GetString("strLanguage", resourceCulture);
            }
        }

        internal static string strLanguageDescription {
            get {
                return ResourceManager.GetString("strLanguageDescription", resourceCulture);
            }
        }

        internal static string strLocation {
            get {
                return ResourceManager.GetString("strLocation", resourceCulture);
            }
        }

        internal static string strLogin {
            get {
                return ResourceManager.GetString("strLogin", resourceCulture);
            }
        }

        internal static string strLoginDescription {
            get {
                return ResourceManager.GetString("strLoginDescription", resourceCulture);
            }
        }

        internal static string strMachineName {
            get {
                return ResourceManager.GetString("strMachineName", resourceCulture);
            }
        }

        internal static string strMeasure {
            get {
                return ResourceManager.GetString("strMeasure", resourceCulture);
            }
        }

        internal static string strMeasureAdv {
            get {
                return ResourceManager.GetString("strMeasureAdv", resourceCulture);
            }
        }

        internal static string strMeasureMain {
            get {
                return ResourceManager.GetString("strMeasureMain", resourceCulture);
            }
        }

        internal static string strMiDatabase {
            get {
                return ResourceManager.GetString("strMiDatabase", resourceCulture);
            }
        }

        internal static string strMinQuantity {
            get {
                return ResourceManager.GetString("strMinQuantity", resourceCulture);
            }
        }

        internal static string strNote {
            get {
                return ResourceManager.GetString("strNote", resourceCulture);
            }
        }

        internal static string strNotification {
            get {
                return ResourceManager.GetString("strNotification", resourceCulture);
            }
        }

        internal static string strObjectDisplayName {
            get {
                return ResourceManager.GetString("strObjectDisplayName", resourceCulture);
            }
        }

        internal static string strObjectFrontDefault {
            get {
                return ResourceManager.GetString("strObjectFrontDefault", resourceCulture);
            }
        }

        internal static string strObjectFrontDefaultDescription {
            get {
                return ResourceManager.GetString("strObjectFrontDefaultDescription", resourceCulture);
            }
        }

        internal static string strObjectID {
            get {
                return ResourceManager.GetString("strObjectID", resourceCulture);
            }
        }

        internal static string strObjectName {
            get {
                return ResourceManager.GetString("strObjectName", resourceCulture);
            }
        }

        internal static string strOperator {
            get {
                return ResourceManager.GetString("strOperator", resourceCulture);
            }
        }

        internal static string strOperType {
            get {
                return ResourceManager.GetString("strOperType", resourceCulture);
            }
        }

        internal static string strOperTypeName {
            get {
                return ResourceManager.GetString("strOperTypeName", resourceCulture);
            }
        }

        internal static string strOptions {
            get {
                return ResourceManager.GetString("strOptions", resourceCulture);
            }
        }

        internal static string strOptionsSaveTrue {
            get {
                return ResourceManager.GetString("strOptionsSaveTrue", resourceCulture);
            }
        }

        internal static string strOrderClient {
            get {
                return ResourceManager.GetString("strOrderClient", resourceCulture);
            }
        }

        internal static string strOrganizationID {
            get {
                return ResourceManager.GetString("strOrganizationID", resourceCulture);
            }
        }

        internal static string strOrganizationName {
            get {
                return ResourceManager.GetString("strOrganizationName", resourceCulture);
            }
        }

        internal static string strOwner {
            get {
                return ResourceManager.GetString("strOwner", resourceCulture);
            }
        }

        internal static string strPartnerDisplayName {
            get {
                return ResourceManager.GetString("strPartnerDisplayName", resourceCulture);
            }
        }

        internal static string strPartnerID {
            get {
                return ResourceManager.GetString("strPartnerID", resourceCulture);
            }
        }

        internal static string strPassport {
            get {
                return ResourceManager.GetString("strPassport", resourceCulture);
            }
        }

        internal static string strPassword {
            get {
                return ResourceManager.GetString("strPassword", resourceCulture);
            }
        }

        internal static string strPasswordDescription {
            get {
                return ResourceManager.GetString("strPasswordDescription", resourceCulture);
            }
        }

        internal static string strPaySum {
            get {
                return ResourceManager.GetString("strPaySum", resourceCulture);
            }
        }

        internal static string strPhone {
            get {
                return ResourceManager.GetString("strPhone", resourceCulture);
            }
        }

        internal static string strPosition {
            get {
                return ResourceManager.GetString("strPosition", resourceCulture);
            }
        }

        internal static string strPriceChange {
            get {
                return ResourceManager.GetString("strPriceChange", resourceCulture);
            }
        }

        internal static string strPriceFirstSupplier_short {
            get {
                return ResourceManager.GetString("strPriceFirstSupplier_short", resourceCulture);
            }
        }

        internal static string strPriceGroupID {
            get {
                return ResourceManager.GetString("strPriceGroupID", resourceCulture);
            }
        }

        internal static string strPriceGroupName {
            get {
                return ResourceManager.GetString("strPriceGroupName", resourceCulture);
            }
        }

        internal static string strPriceIn {
            get {
                return ResourceManager.GetString("strPriceIn", resourceCulture);
            }
        }

        internal static string strPriceInNotEdit {
            get {
                return ResourceManager.GetString("strPriceInNotEdit", resourceCulture);
            }
        }

        internal static string strPriceOut {
            get {
                return ResourceManager.GetString("strPriceOut", resourceCulture);
            }
        }

        internal static string strPriceOut_short {
            get {
                return ResourceManager.GetString("strPriceOut_short", resourceCulture);
            }
        }

        internal static string strPriceOutNotEdit {
            get {
                return ResourceManager.GetString("strPriceOutNotEdit", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Deffect {
            get {
                return ResourceManager.GetString("strPrintDocuments_Deffect", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Labels {
            get {
                return ResourceManager.GetString("strPrintDocuments_Labels", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Menu {
            get {
                return ResourceManager.GetString("strPrintDocuments_Menu", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Offer {
            get {
                return ResourceManager.GetString("strPrintDocuments_Offer", resourceCulture);
            }
        }

        internal static string strPrintDocuments_OrderClient {
            get {
                return ResourceManager.GetString("strPrintDocuments_OrderClient", resourceCulture);
            }
        }

        internal static string strPrintDocuments_OrderSupplier {
            get {
                return ResourceManager.GetString("strPrintDocuments_OrderSupplier", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Other {
            get {
                return ResourceManager.GetString("strPrintDocuments_Other", resourceCulture);
            }
        }

        internal static string strPrintDocuments_PriceChange {
            get {
                return ResourceManager.GetString("strPrintDocuments_PriceChange", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Production {
            get {
                return ResourceManager.GetString("strPrintDocuments_Production", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Purchase {
            get {
                return ResourceManager.GetString("strPrintDocuments_Purchase", resourceCulture);
            }
        }

        internal static string strPrintDocuments_RecipesGood {
            get {
                return ResourceManager.GetString("strPrintDocuments_RecipesGood", resourceCulture);
            }
        }

        internal static string strPrintDocuments_RefundClient {
            get {
                return ResourceManager.GetString("strPrintDocuments_RefundClient", resourceCulture);
            }
        }

        internal static string strPrintDocuments_RefundSupplier {
            get {
                return ResourceManager.GetString("strPrintDocuments_RefundSupplier", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Revision {
            get {
                return ResourceManager.GetString("strPrintDocuments_Revision", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Sale {
            get {
                return ResourceManager.GetString("strPrintDocuments_Sale", resourceCulture);
            }
        }

        internal static string strPrintDocuments_Transfer {
            get {
                return ResourceManager.GetString("strPrintDocuments_Transfer", resourceCulture);
            }
        }

        internal static string strPrintDocuments_WriteOff {
            get {
                return ResourceManager.GetString("strPrintDocuments_WriteOff", resourceCulture);
            }
        }

        internal static string strPrintingMoneyInOutProgress {
            get {
                return ResourceManager.GetString("strPrintingMoneyInOutProgress", resourceCulture);
            }
        }

        internal static string strPrintingReceiptInProgress {
            get {
                return ResourceManager.GetString("strPrintingReceiptInProgress", resourceCulture);
            }
        }

        internal static string strPrintingReceiptXInProgress {
            get {
                return ResourceManager.GetString("strPrintingReceiptXInProgress", resourceCulture);
            }
        }

        internal static string strPrintingReceiptZInProgress {
            get {
                return ResourceManager.GetString("strPrintingReceiptZInProgress", resourceCulture);
            }
        }

        internal static string strPrintName {
            get {
                return ResourceManager.GetString("strPrintName", resourceCulture);
            }
        }

        internal static string strProduction {
            get {
                return ResourceManager.GetString("strProduction", resourceCulture);
            }
        }

        internal static string strPublicCode {
            get {
                return ResourceManager.GetString("strPublicCode", resourceCulture);
            }
        }

        internal static string strPurchase {
            get {
                return ResourceManager.GetString("strPurchase", resourceCulture);
            }
        }

        internal static string strQuantity {
            get {
                return ResourceManager.GetString("strQuantity", resourceCulture);
            }
        }

        internal static string strQuantity_short {
            get {
                return ResourceManager.GetString("strQuantity_short", resourceCulture);
            }
        }

        internal static string strRatio {
            get {
                return ResourceManager.GetString("strRatio", resourceCulture);
            }
        }

        internal static string strRealQuantity {
            get {
                return ResourceManager.GetString("strRealQuantity", resourceCulture);
            }
        }

        internal static string strRealRemoteQuantity {
            get {
                return ResourceManager.GetString("strRealRemoteQuantity", resourceCulture);
            }
        }

        internal static string strReceiptNotPrint {
            get {
                return ResourceManager.GetString("strReceiptNotPrint", resourceCulture);
            }
        }

        internal static string strReceiptNumber {
            get {
                return ResourceManager.GetString("strReceiptNumber", resourceCulture);
            }
        }

        internal static string strRefundClient {
            get {
                return ResourceManager.GetString("strRefundClient", resourceCulture);
            }
        }

        internal static string strRefundSupplier {
            get {
                return ResourceManager.GetString("strRefundSupplier", resourceCulture);
            }
        }

        internal static string strRegion {
            get {
                return ResourceManager.GetString("strRegion", resourceCulture);
            }
        }

        internal static string strRegistrationNumber {
            get {
                return ResourceManager.GetString("strRegistrationNumber", resourceCulture);
            }
        }

        internal static string strRemoveGoodOperation {
            get {
                return ResourceManager.GetString("strRemoveGoodOperation", resourceCulture);
            }
        }

        internal static string strRequestSupplier {
            get {
                return ResourceManager.GetString("strRequestSupplier", resourceCulture);
            }
        }

        internal static string strReserveSale {
            get {
                return ResourceManager.GetString("strReserveSale", resourceCulture);
            }
        }

        internal static string strResetDataInOperation {
            get {
                return ResourceManager.GetString("strResetDataInOperation", resourceCulture);
            }
        }

        internal static string strResponsiblePerson {
            get {
                return ResourceManager.GetString("strResponsiblePerson", resourceCulture);
            }
        }

        internal static string strRoleID {
            get {
                return ResourceManager.GetString("strRoleID", resourceCulture);
            }
        }

        internal static string strRoleName {
            get {
                return ResourceManager.GetString("strRoleName", resourceCulture);
            }
        }

        internal static string strSale {
            get {
                return ResourceManager.GetString("strSale", resourceCulture);
            }
        }

        internal static string strSave {
            get {
                return ResourceManager.GetString("strSave", resourceCulture);
            }
        }

        internal static string strServer {
            get {
                return ResourceManager.GetString("strServer", resourceCulture);
            }
        }

        internal static string strServerDescription {
            get {
                return ResourceManager.GetString("strServerDescription", resourceCulture);
            }
        }

        internal static string strSign {
            get {
                return ResourceManager.GetString("strSign", resourceCulture);
            }
        }

        internal static string strStatus {
            get {
                return ResourceManager.GetString("strStatus", resourceCulture);
            }
        }

        internal static string strStatusName {
            get {
                return ResourceManager.GetString("strStatusName", resourceCulture);
            }
        }

        internal static string strSumPriceIn {
            get {
                return ResourceManager.GetString("strSumPriceIn", resourceCulture);
            }
        }

        internal static string strSumPriceOut {
            get {
                return ResourceManager.GetString("strSumPriceOut", resourceCulture);
            }
        }

        internal static string strSupport {
            get {
                return ResourceManager.GetString("strSupport", resourceCulture);
            }
        }

        internal static string strTags {
            get {
                return ResourceManager.GetString("strTags", resourceCulture);
            }
        }

        internal static string strTaxNumber {
            get {
                return ResourceManager.GetString("strTaxNumber", resourceCulture);
            }
        }

        internal static string strTaxNumber_by {
            get {
                return ResourceManager.GetString("strTaxNumber_by", resourceCulture);
            }
        }

        internal static string strTaxSystemID {
            get {
                return ResourceManager.GetString("strTaxSystemID", resourceCulture);
            }
        }

        internal static string strTest {
            get {
                return ResourceManager.GetString("strTest", resourceCulture);
            }
        }

        internal static string strTransfer {
            get {
                return ResourceManager.GetString("strTransfer", resourceCulture);
            }
        }

        internal static string strTransferIn {
            get {
                return ResourceManager.GetString("strTransferIn", resourceCulture);
            }
        }

        internal static string strTypeGoodFPID {
            get {
                return ResourceManager.GetString("strTypeGoodFPID", resourceCulture);
            }
        }

        internal static string strTypeID {
            get {
                return ResourceManager.GetString("strTypeID", resourceCulture);
            }
        }

        internal static string strUniqueCode {
            get {
                return ResourceManager.GetString("strUniqueCode", resourceCulture);
            }
        }

        internal static string strUserDisplayName {
            get {
                return ResourceManager.GetString("strUserDisplayName", resourceCulture);
            }
        }

        internal static string strVatGroupCode {
            get {
                return ResourceManager.GetString("strVatGroupCode", resourceCulture);
            }
        }

        internal static string strVatGroupID {
            get {
                return ResourceManager.GetString("strVatGroupID", resourceCulture);
            }
        }

        internal static string strVatGroupName {
            get {
                return ResourceManager.GetString("strVatGroupName", resourceCulture);
            }
        }

        internal static string strVatIn {
            get {
                return ResourceManager.GetString("strVatIn", resourceCulture);
            }
        }

        internal static string strVatOut {
            get {
                return ResourceManager.GetString("strVatOut", resourceCulture);
            }
        }

        internal static string strVatValue {
            get {
                return ResourceManager.GetString("strVatValue", resourceCulture);
            }
        }

        internal static string strWarning {
            get {
                return ResourceManager.GetString("strWarning", resourceCulture);
            }
        }

        internal static string strWaste {
            get {
                return ResourceManager.GetString("strWaste", resourceCulture);
            }
        }

        internal static string strWriteOff {
            get {
                return ResourceManager.GetString("strWriteOff", resourceCulture);
            }
        }

        internal static string SuccessAutoUpdatePriceNestedRecipes {
            get {
                return ResourceManager.GetString("SuccessAutoUpdatePriceNestedRecipes", resourceCulture);
            }
        }

        internal static string SupportInfo {
            get {
                return ResourceManager.GetString("SupportInfo", resourceCulture);
            }
        }

        internal static string SupportLogoPath {
            get {
                return ResourceManager.GetString("SupportLogoPath", resourceCulture);
            }
        }

        internal static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }

        internal static string Tables {
            get {
                return ResourceManager.GetString("Tables", resourceCulture);
            }
        }

        internal static string TablesGroups {
            get {
                return ResourceManager.GetString("TablesGroups", resourceCulture);
            }
        }

        internal static string TablesNoCheckedReplication {
            get {
                return ResourceManager.GetString("TablesNoCheckedReplication", resourceCulture);
            }
        }

        internal static string TelegramChatID {
            get {
                return ResourceManager.GetString("TelegramChatID", resourceCulture);
            }
        }

        internal static string TemplateEditor {
            get {
                return ResourceManager.GetString("TemplateEditor", resourceCulture);
            }
        }

        internal static string TerminalReportZ {
            get {
                return ResourceManager.GetString("TerminalReportZ", resourceCulture);
            }
        }

        internal static string TerminalZPrint {
            get {
                return ResourceManager.GetString("TerminalZPrint", resourceCulture);
            }
        }

        internal static string TimeQueryOrderDone {
            get {
                return ResourceManager.GetString("TimeQueryOrderDone", resourceCulture);
            }
        }

        internal static string TopPrices {
            get {
                return ResourceManager.GetString("TopPrices", resourceCulture);
            }
        }

        internal static string TotalDoc {
            get {
                return ResourceManager.GetString("TotalDoc", resourceCulture);
            }
        }

        internal static string TotalSumInFP {
            get {
                return ResourceManager.GetString("TotalSumInFP", resourceCulture);
            }
        }

        internal static string Transfer {
            get {
                return ResourceManager.GetString("Transfer", resourceCulture);
            }
        }

        internal static string TransferIn {
            get {
                return ResourceManager.GetString("TransferIn", resourceCulture);
            }
        }

        internal static string TypeKeyboard {
            get {
                return ResourceManager.GetString("TypeKeyboard", resourceCulture);
            }
        }

        internal static string UseBonuses {
            get {
                return ResourceManager.GetString("UseBonuses", resourceCulture);
            }
        }

        internal static string UseOtherSounds {
            get {
                return ResourceManager.GetString("UseOtherSounds", resourceCulture);
            }
        }

        internal static string UsePricesRules {
            get {
                return ResourceManager.GetString("UsePricesRules", resourceCulture);
            }
        }

        internal static string UserMaxDiscount {
            get {
                return ResourceManager.GetString("UserMaxDiscount", resourceCulture);
            }
        }

        internal static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }

        internal static string UseSBP {
            get {
                return ResourceManager.GetString("UseSBP", resourceCulture);
            }
        }

        internal static string ValidTimeDifference {
            get {
                return ResourceManager.GetString("ValidTimeDifference", resourceCulture);
            }
        }

        internal static string ViewPriceRules {
            get {
                return ResourceManager.GetString("ViewPriceRules", resourceCulture);
            }
        }

        internal static string VisualStyleFront {
            get {
                return ResourceManager.GetString("VisualStyleFront", resourceCulture);
            }
        }

        internal static string WarningMaxValuePayment {
            get {
                return ResourceManager.GetString("WarningMaxValuePayment", resourceCulture);
            }
        }

        internal static string Waste {
            get {
                return ResourceManager.GetString("Waste", resourceCulture);
            }
        }

        internal static string WindowStateShop {
            get {
                return ResourceManager.GetString("WindowStateShop", resourceCulture);
            }
        }

        internal static string WriteOff {
            get {
                return ResourceManager.GetString("WriteOff", resourceCulture);
            }
        }
    }
}
