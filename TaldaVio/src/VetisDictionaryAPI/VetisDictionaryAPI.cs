namespace TaldaVio.VetisDictionaryAPI {
    using System;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum BusinessEntityType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum EnterpriseStatus {
        
        /// <remarks/>
        UNVERIFIED,
        
        /// <remarks/>
        VERIFIED,
        
        /// <remarks/>
        CANCELED,
        
        /// <remarks/>
        DELETED,
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/dictionary/service/v2", ConfigurationName="VetisDictionaryAPI.DictionaryServicePortType")]
    public interface DictionaryServicePortType {
        
        // CODEGEN: Generating message contract since the wrapper name (GetPurposeByGuid) of message GetPurposeByGuid does not match the default value (purposeByGuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetPurposeByGuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeByGuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeByGuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeByGuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.purposeByGuidResponse GetPurposeByGuid(TaldaVio.VetisDictionaryAPI.purposeByGuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPurposeByGuid) of message GetPurposeByGuid does not match the default value (purposeByGuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetPurposeByGuid", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.purposeByGuidResponse> GetPurposeByGuidAsync(TaldaVio.VetisDictionaryAPI.purposeByGuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPurposeByUuid) of message GetPurposeByUuid does not match the default value (purposeByUuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetPurposeByUuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeByUuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeByUuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeByUuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.purposeByUuidResponse GetPurposeByUuid(TaldaVio.VetisDictionaryAPI.purposeByUuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPurposeByUuid) of message GetPurposeByUuid does not match the default value (purposeByUuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetPurposeByUuid", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.purposeByUuidResponse> GetPurposeByUuidAsync(TaldaVio.VetisDictionaryAPI.purposeByUuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPurposeList) of message GetPurposeList does not match the default value (purposeList)
        [System.ServiceModel.OperationContractAttribute(Action="GetPurposeList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.purposeListResponse GetPurposeList(TaldaVio.VetisDictionaryAPI.purposeList1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPurposeList) of message GetPurposeList does not match the default value (purposeList)
        [System.ServiceModel.OperationContractAttribute(Action="GetPurposeList", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.purposeListResponse> GetPurposeListAsync(TaldaVio.VetisDictionaryAPI.purposeList1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPurposeChangesList) of message GetPurposeChangesList does not match the default value (purposeChangesList)
        [System.ServiceModel.OperationContractAttribute(Action="GetPurposeChangesList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeChangesList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeChangesList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetPurposeChangesList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.purposeChangesListResponse GetPurposeChangesList(TaldaVio.VetisDictionaryAPI.purposeChangesList request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPurposeChangesList) of message GetPurposeChangesList does not match the default value (purposeChangesList)
        [System.ServiceModel.OperationContractAttribute(Action="GetPurposeChangesList", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.purposeChangesListResponse> GetPurposeChangesListAsync(TaldaVio.VetisDictionaryAPI.purposeChangesList request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUnitByGuid) of message GetUnitByGuid does not match the default value (unitByGuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitByGuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitByGuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitByGuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitByGuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.unitByGuidResponse GetUnitByGuid(TaldaVio.VetisDictionaryAPI.unitByGuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUnitByGuid) of message GetUnitByGuid does not match the default value (unitByGuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitByGuid", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.unitByGuidResponse> GetUnitByGuidAsync(TaldaVio.VetisDictionaryAPI.unitByGuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUnitByUuid) of message GetUnitByUuid does not match the default value (unitByUuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitByUuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitByUuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitByUuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitByUuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.unitByUuidResponse GetUnitByUuid(TaldaVio.VetisDictionaryAPI.unitByUuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUnitByUuid) of message GetUnitByUuid does not match the default value (unitByUuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitByUuid", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.unitByUuidResponse> GetUnitByUuidAsync(TaldaVio.VetisDictionaryAPI.unitByUuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUnitList) of message GetUnitList does not match the default value (unitList)
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.unitListResponse GetUnitList(TaldaVio.VetisDictionaryAPI.unitList1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUnitList) of message GetUnitList does not match the default value (unitList)
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitList", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.unitListResponse> GetUnitListAsync(TaldaVio.VetisDictionaryAPI.unitList1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUnitChangesList) of message GetUnitChangesList does not match the default value (unitChangesList)
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitChangesList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitChangesList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitChangesList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetUnitChangesList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.unitChangesListResponse GetUnitChangesList(TaldaVio.VetisDictionaryAPI.unitChangesList request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUnitChangesList) of message GetUnitChangesList does not match the default value (unitChangesList)
        [System.ServiceModel.OperationContractAttribute(Action="GetUnitChangesList", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.unitChangesListResponse> GetUnitChangesListAsync(TaldaVio.VetisDictionaryAPI.unitChangesList request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDiseaseByGuid) of message GetDiseaseByGuid does not match the default value (diseaseByGuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetDiseaseByGuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseByGuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseByGuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseByGuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.diseaseByGuidResponse GetDiseaseByGuid(TaldaVio.VetisDictionaryAPI.diseaseByGuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDiseaseByGuid) of message GetDiseaseByGuid does not match the default value (diseaseByGuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetDiseaseByGuid", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.diseaseByGuidResponse> GetDiseaseByGuidAsync(TaldaVio.VetisDictionaryAPI.diseaseByGuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDiseaseByUuid) of message GetDiseaseByUuid does not match the default value (diseaseByUuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetDiseaseByUuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseByUuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseByUuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseByUuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.diseaseByUuidResponse GetDiseaseByUuid(TaldaVio.VetisDictionaryAPI.diseaseByUuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDiseaseByUuid) of message GetDiseaseByUuid does not match the default value (diseaseByUuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetDiseaseByUuid", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.diseaseByUuidResponse> GetDiseaseByUuidAsync(TaldaVio.VetisDictionaryAPI.diseaseByUuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDiseaseList) of message GetDiseaseList does not match the default value (diseaseList)
        [System.ServiceModel.OperationContractAttribute(Action="GetDiseaseList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.diseaseListResponse GetDiseaseList(TaldaVio.VetisDictionaryAPI.diseaseList request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDiseaseList) of message GetDiseaseList does not match the default value (diseaseList)
        [System.ServiceModel.OperationContractAttribute(Action="GetDiseaseList", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.diseaseListResponse> GetDiseaseListAsync(TaldaVio.VetisDictionaryAPI.diseaseList request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDiseaseChangesList) of message GetDiseaseChangesList does not match the default value (diseaseChangesList)
        [System.ServiceModel.OperationContractAttribute(Action="GetDiseaseChangesList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseChangesList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseChangesList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetDiseaseChangesList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.diseaseChangesListResponse GetDiseaseChangesList(TaldaVio.VetisDictionaryAPI.diseaseChangesList request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDiseaseChangesList) of message GetDiseaseChangesList does not match the default value (diseaseChangesList)
        [System.ServiceModel.OperationContractAttribute(Action="GetDiseaseChangesList", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.diseaseChangesListResponse> GetDiseaseChangesListAsync(TaldaVio.VetisDictionaryAPI.diseaseChangesList request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetResearchMethodByGuid) of message GetResearchMethodByGuid does not match the default value (researchMethodByGuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetResearchMethodByGuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodByGuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodByGuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodByGuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.researchMethodByGuidResponse GetResearchMethodByGuid(TaldaVio.VetisDictionaryAPI.researchMethodByGuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetResearchMethodByGuid) of message GetResearchMethodByGuid does not match the default value (researchMethodByGuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetResearchMethodByGuid", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.researchMethodByGuidResponse> GetResearchMethodByGuidAsync(TaldaVio.VetisDictionaryAPI.researchMethodByGuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetResearchMethodByUuid) of message GetResearchMethodByUuid does not match the default value (researchMethodByUuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetResearchMethodByUuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodByUuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodByUuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodByUuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.researchMethodByUuidResponse GetResearchMethodByUuid(TaldaVio.VetisDictionaryAPI.researchMethodByUuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetResearchMethodByUuid) of message GetResearchMethodByUuid does not match the default value (researchMethodByUuid)
        [System.ServiceModel.OperationContractAttribute(Action="GetResearchMethodByUuid", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.researchMethodByUuidResponse> GetResearchMethodByUuidAsync(TaldaVio.VetisDictionaryAPI.researchMethodByUuid request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetResearchMethodList) of message GetResearchMethodList does not match the default value (researchMethodList)
        [System.ServiceModel.OperationContractAttribute(Action="GetResearchMethodList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.researchMethodListResponse GetResearchMethodList(TaldaVio.VetisDictionaryAPI.researchMethodList1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetResearchMethodList) of message GetResearchMethodList does not match the default value (researchMethodList)
        [System.ServiceModel.OperationContractAttribute(Action="GetResearchMethodList", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.researchMethodListResponse> GetResearchMethodListAsync(TaldaVio.VetisDictionaryAPI.researchMethodList1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetResearchMethodChangesList) of message GetResearchMethodChangesList does not match the default value (researchMethodChangesList)
        [System.ServiceModel.OperationContractAttribute(Action="GetResearchMethodChangesList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodChangesList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodChangesList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(TaldaVio.VetisDictionaryAPI.FaultInfo), Action="GetResearchMethodChangesList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaldaVio.VetisDictionaryAPI.GenericEntity))]
        TaldaVio.VetisDictionaryAPI.researchMethodChangesListResponse GetResearchMethodChangesList(TaldaVio.VetisDictionaryAPI.researchMethodChangesList request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetResearchMethodChangesList) of message GetResearchMethodChangesList does not match the default value (researchMethodChangesList)
        [System.ServiceModel.OperationContractAttribute(Action="GetResearchMethodChangesList", ReplyAction="*")]
        System.Threading.Tasks.Task<TaldaVio.VetisDictionaryAPI.researchMethodChangesListResponse> GetResearchMethodChangesListAsync(TaldaVio.VetisDictionaryAPI.researchMethodChangesList request);
    }
}
