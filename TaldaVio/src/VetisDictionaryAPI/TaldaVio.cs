namespace TaldaVio.VetisDictionaryAPI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum PackingCodeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1A")]
        Item1A,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1B")]
        Item1B,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1D")]
        Item1D,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1F")]
        Item1F,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1G")]
        Item1G,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1W")]
        Item1W,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2C")]
        Item2C,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3A")]
        Item3A,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3H")]
        Item3H,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4A")]
        Item4A,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4B")]
        Item4B,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4C")]
        Item4C,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4D")]
        Item4D,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4F")]
        Item4F,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4G")]
        Item4G,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4H")]
        Item4H,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5H")]
        Item5H,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5L")]
        Item5L,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5M")]
        Item5M,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6H")]
        Item6H,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6P")]
        Item6P,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7A")]
        Item7A,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7B")]
        Item7B,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8A")]
        Item8A,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8B")]
        Item8B,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8C")]
        Item8C,
        
        /// <remarks/>
        AA,
        
        /// <remarks/>
        AB,
        
        /// <remarks/>
        AC,
        
        /// <remarks/>
        AD,
        
        /// <remarks/>
        AE,
        
        /// <remarks/>
        AF,
        
        /// <remarks/>
        AG,
        
        /// <remarks/>
        AH,
        
        /// <remarks/>
        AI,
        
        /// <remarks/>
        AJ,
        
        /// <remarks/>
        AL,
        
        /// <remarks/>
        AM,
        
        /// <remarks/>
        AP,
        
        /// <remarks/>
        AT,
        
        /// <remarks/>
        AV,
        
        /// <remarks/>
        B4,
        
        /// <remarks/>
        BA,
        
        /// <remarks/>
        BB,
        
        /// <remarks/>
        BC,
        
        /// <remarks/>
        BD,
        
        /// <remarks/>
        BE,
        
        /// <remarks/>
        BF,
        
        /// <remarks/>
        BG,
        
        /// <remarks/>
        BH,
        
        /// <remarks/>
        BI,
        
        /// <remarks/>
        BJ,
        
        /// <remarks/>
        BK,
        
        /// <remarks/>
        BL,
        
        /// <remarks/>
        BM,
        
        /// <remarks/>
        BN,
        
        /// <remarks/>
        BO,
        
        /// <remarks/>
        BP,
        
        /// <remarks/>
        BQ,
        
        /// <remarks/>
        BR,
        
        /// <remarks/>
        BS,
        
        /// <remarks/>
        BT,
        
        /// <remarks/>
        BU,
        
        /// <remarks/>
        BV,
        
        /// <remarks/>
        BW,
        
        /// <remarks/>
        BX,
        
        /// <remarks/>
        BY,
        
        /// <remarks/>
        BZ,
        
        /// <remarks/>
        CA,
        
        /// <remarks/>
        CB,
        
        /// <remarks/>
        CC,
        
        /// <remarks/>
        CD,
        
        /// <remarks/>
        CE,
        
        /// <remarks/>
        CF,
        
        /// <remarks/>
        CG,
        
        /// <remarks/>
        CH,
        
        /// <remarks/>
        CI,
        
        /// <remarks/>
        CJ,
        
        /// <remarks/>
        CK,
        
        /// <remarks/>
        CL,
        
        /// <remarks/>
        CM,
        
        /// <remarks/>
        CN,
        
        /// <remarks/>
        CO,
        
        /// <remarks/>
        CP,
        
        /// <remarks/>
        CQ,
        
        /// <remarks/>
        CR,
        
        /// <remarks/>
        CS,
        
        /// <remarks/>
        CT,
        
        /// <remarks/>
        CU,
        
        /// <remarks/>
        CV,
        
        /// <remarks/>
        CW,
        
        /// <remarks/>
        CX,
        
        /// <remarks/>
        CY,
        
        /// <remarks/>
        CZ,
        
        /// <remarks/>
        DA,
        
        /// <remarks/>
        DB,
        
        /// <remarks/>
        DC,
        
        /// <remarks/>
        DG,
        
        /// <remarks/>
        DH,
        
        /// <remarks/>
        DI,
        
        /// <remarks/>
        DJ,
        
        /// <remarks/>
        DK,
        
        /// <remarks/>
        DL,
        
        /// <remarks/>
        DM,
        
        /// <remarks/>
        DN,
        
        /// <remarks/>
        DP,
        
        /// <remarks/>
        DR,
        
        /// <remarks/>
        DS,
        
        /// <remarks/>
        DT,
        
        /// <remarks/>
        DU,
        
        /// <remarks/>
        DV,
        
        /// <remarks/>
        DW,
        
        /// <remarks/>
        DX,
        
        /// <remarks/>
        DY,
        
        /// <remarks/>
        EC,
        
        /// <remarks/>
        ED,
        
        /// <remarks/>
        EE,
        
        /// <remarks/>
        EF,
        
        /// <remarks/>
        EG,
        
        /// <remarks/>
        EH,
        
        /// <remarks/>
        EI,
        
        /// <remarks/>
        EN,
        
        /// <remarks/>
        FC,
        
        /// <remarks/>
        FD,
        
        /// <remarks/>
        FE,
        
        /// <remarks/>
        FI,
        
        /// <remarks/>
        FL,
        
        /// <remarks/>
        FO,
        
        /// <remarks/>
        FP,
        
        /// <remarks/>
        FR,
        
        /// <remarks/>
        FT,
        
        /// <remarks/>
        FX,
        
        /// <remarks/>
        GB,
        
        /// <remarks/>
        GI,
        
        /// <remarks/>
        GL,
        
        /// <remarks/>
        GR,
        
        /// <remarks/>
        GY,
        
        /// <remarks/>
        GZ,
        
        /// <remarks/>
        HA,
        
        /// <remarks/>
        HB,
        
        /// <remarks/>
        HC,
        
        /// <remarks/>
        HG,
        
        /// <remarks/>
        HN,
        
        /// <remarks/>
        HR,
        
        /// <remarks/>
        IA,
        
        /// <remarks/>
        IB,
        
        /// <remarks/>
        IC,
        
        /// <remarks/>
        ID,
        
        /// <remarks/>
        IE,
        
        /// <remarks/>
        IF,
        
        /// <remarks/>
        IG,
        
        /// <remarks/>
        IH,
        
        /// <remarks/>
        IK,
        
        /// <remarks/>
        IN,
        
        /// <remarks/>
        IZ,
        
        /// <remarks/>
        JB,
        
        /// <remarks/>
        JC,
        
        /// <remarks/>
        JG,
        
        /// <remarks/>
        JR,
        
        /// <remarks/>
        JT,
        
        /// <remarks/>
        JY,
        
        /// <remarks/>
        KG,
        
        /// <remarks/>
        KI,
        
        /// <remarks/>
        LE,
        
        /// <remarks/>
        LG,
        
        /// <remarks/>
        LT,
        
        /// <remarks/>
        LU,
        
        /// <remarks/>
        LV,
        
        /// <remarks/>
        LZ,
        
        /// <remarks/>
        MA,
        
        /// <remarks/>
        MB,
        
        /// <remarks/>
        MC,
        
        /// <remarks/>
        ME,
        
        /// <remarks/>
        MR,
        
        /// <remarks/>
        MS,
        
        /// <remarks/>
        MT,
        
        /// <remarks/>
        MW,
        
        /// <remarks/>
        MX,
        
        /// <remarks/>
        NA,
        
        /// <remarks/>
        NE,
        
        /// <remarks/>
        NF,
        
        /// <remarks/>
        NG,
        
        /// <remarks/>
        NS,
        
        /// <remarks/>
        NT,
        
        /// <remarks/>
        NU,
        
        /// <remarks/>
        NV,
        
        /// <remarks/>
        OT,
        
        /// <remarks/>
        OU,
        
        /// <remarks/>
        P2,
        
        /// <remarks/>
        PA,
        
        /// <remarks/>
        PB,
        
        /// <remarks/>
        PC,
        
        /// <remarks/>
        PD,
        
        /// <remarks/>
        PE,
        
        /// <remarks/>
        PF,
        
        /// <remarks/>
        PG,
        
        /// <remarks/>
        PH,
        
        /// <remarks/>
        PI,
        
        /// <remarks/>
        PJ,
        
        /// <remarks/>
        PK,
        
        /// <remarks/>
        PL,
        
        /// <remarks/>
        PN,
        
        /// <remarks/>
        PO,
        
        /// <remarks/>
        PP,
        
        /// <remarks/>
        PR,
        
        /// <remarks/>
        PT,
        
        /// <remarks/>
        PU,
        
        /// <remarks/>
        PV,
        
        /// <remarks/>
        PX,
        
        /// <remarks/>
        PY,
        
        /// <remarks/>
        PZ,
        
        /// <remarks/>
        QA,
        
        /// <remarks/>
        QB,
        
        /// <remarks/>
        QC,
        
        /// <remarks/>
        QD,
        
        /// <remarks/>
        QF,
        
        /// <remarks/>
        QG,
        
        /// <remarks/>
        QH,
        
        /// <remarks/>
        QJ,
        
        /// <remarks/>
        QK,
        
        /// <remarks/>
        QL,
        
        /// <remarks/>
        QM,
        
        /// <remarks/>
        QN,
        
        /// <remarks/>
        QP,
        
        /// <remarks/>
        QQ,
        
        /// <remarks/>
        QR,
        
        /// <remarks/>
        QS,
        
        /// <remarks/>
        RD,
        
        /// <remarks/>
        RG,
        
        /// <remarks/>
        RJ,
        
        /// <remarks/>
        RK,
        
        /// <remarks/>
        RL,
        
        /// <remarks/>
        RO,
        
        /// <remarks/>
        RT,
        
        /// <remarks/>
        RZ,
        
        /// <remarks/>
        SA,
        
        /// <remarks/>
        SB,
        
        /// <remarks/>
        SC,
        
        /// <remarks/>
        SD,
        
        /// <remarks/>
        SE,
        
        /// <remarks/>
        SH,
        
        /// <remarks/>
        SI,
        
        /// <remarks/>
        SK,
        
        /// <remarks/>
        SL,
        
        /// <remarks/>
        SM,
        
        /// <remarks/>
        SO,
        
        /// <remarks/>
        SP,
        
        /// <remarks/>
        SS,
        
        /// <remarks/>
        ST,
        
        /// <remarks/>
        SU,
        
        /// <remarks/>
        SV,
        
        /// <remarks/>
        SW,
        
        /// <remarks/>
        SX,
        
        /// <remarks/>
        SY,
        
        /// <remarks/>
        SZ,
        
        /// <remarks/>
        T1,
        
        /// <remarks/>
        TB,
        
        /// <remarks/>
        TC,
        
        /// <remarks/>
        TD,
        
        /// <remarks/>
        TE,
        
        /// <remarks/>
        TG,
        
        /// <remarks/>
        TI,
        
        /// <remarks/>
        TK,
        
        /// <remarks/>
        TL,
        
        /// <remarks/>
        TN,
        
        /// <remarks/>
        TO,
        
        /// <remarks/>
        TR,
        
        /// <remarks/>
        TS,
        
        /// <remarks/>
        TT,
        
        /// <remarks/>
        TU,
        
        /// <remarks/>
        TV,
        
        /// <remarks/>
        TW,
        
        /// <remarks/>
        TY,
        
        /// <remarks/>
        TZ,
        
        /// <remarks/>
        UC,
        
        /// <remarks/>
        UN,
        
        /// <remarks/>
        VA,
        
        /// <remarks/>
        VG,
        
        /// <remarks/>
        VI,
        
        /// <remarks/>
        VK,
        
        /// <remarks/>
        VL,
        
        /// <remarks/>
        VO,
        
        /// <remarks/>
        VP,
        
        /// <remarks/>
        VQ,
        
        /// <remarks/>
        VR,
        
        /// <remarks/>
        VS,
        
        /// <remarks/>
        VY,
        
        /// <remarks/>
        WA,
        
        /// <remarks/>
        WB,
        
        /// <remarks/>
        WC,
        
        /// <remarks/>
        WD,
        
        /// <remarks/>
        WF,
        
        /// <remarks/>
        WG,
        
        /// <remarks/>
        WH,
        
        /// <remarks/>
        WJ,
        
        /// <remarks/>
        WK,
        
        /// <remarks/>
        WL,
        
        /// <remarks/>
        WM,
        
        /// <remarks/>
        WN,
        
        /// <remarks/>
        WP,
        
        /// <remarks/>
        WQ,
        
        /// <remarks/>
        WR,
        
        /// <remarks/>
        WS,
        
        /// <remarks/>
        WT,
        
        /// <remarks/>
        WU,
        
        /// <remarks/>
        WV,
        
        /// <remarks/>
        WW,
        
        /// <remarks/>
        WX,
        
        /// <remarks/>
        WY,
        
        /// <remarks/>
        WZ,
        
        /// <remarks/>
        XA,
        
        /// <remarks/>
        XB,
        
        /// <remarks/>
        XC,
        
        /// <remarks/>
        XD,
        
        /// <remarks/>
        XF,
        
        /// <remarks/>
        XG,
        
        /// <remarks/>
        XH,
        
        /// <remarks/>
        XJ,
        
        /// <remarks/>
        XK,
        
        /// <remarks/>
        YA,
        
        /// <remarks/>
        YB,
        
        /// <remarks/>
        YC,
        
        /// <remarks/>
        YD,
        
        /// <remarks/>
        YF,
        
        /// <remarks/>
        YH,
        
        /// <remarks/>
        YJ,
        
        /// <remarks/>
        YK,
        
        /// <remarks/>
        YL,
        
        /// <remarks/>
        YM,
        
        /// <remarks/>
        YN,
        
        /// <remarks/>
        YP,
        
        /// <remarks/>
        YQ,
        
        /// <remarks/>
        YR,
        
        /// <remarks/>
        YS,
        
        /// <remarks/>
        YT,
        
        /// <remarks/>
        YV,
        
        /// <remarks/>
        YW,
        
        /// <remarks/>
        YX,
        
        /// <remarks/>
        YY,
        
        /// <remarks/>
        YZ,
        
        /// <remarks/>
        ZA,
        
        /// <remarks/>
        ZB,
        
        /// <remarks/>
        ZC,
        
        /// <remarks/>
        ZD,
        
        /// <remarks/>
        ZF,
        
        /// <remarks/>
        ZG,
        
        /// <remarks/>
        ZH,
        
        /// <remarks/>
        ZJ,
        
        /// <remarks/>
        ZK,
        
        /// <remarks/>
        ZL,
        
        /// <remarks/>
        ZM,
        
        /// <remarks/>
        ZN,
        
        /// <remarks/>
        ZP,
        
        /// <remarks/>
        ZQ,
        
        /// <remarks/>
        ZR,
        
        /// <remarks/>
        ZS,
        
        /// <remarks/>
        ZT,
        
        /// <remarks/>
        ZU,
        
        /// <remarks/>
        ZV,
        
        /// <remarks/>
        ZW,
        
        /// <remarks/>
        ZX,
        
        /// <remarks/>
        ZY,
        
        /// <remarks/>
        ZZ,
    }
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum ProductType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum ProsperityType {
        
        /// <remarks/>
        UNDEFINED,
        
        /// <remarks/>
        UNKNOWN,
        
        /// <remarks/>
        SAFE,
        
        /// <remarks/>
        UNSAFE,
    }
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum RegionalizationDecision {
        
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum VaccinationType {
        
        /// <remarks/>
        UNDEFINED,
        
        /// <remarks/>
        APPLIED,
        
        /// <remarks/>
        UNVACCINATED,
    }
}
namespace TaldaVio.VetisEnterpriseAPI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public enum EnterpriseGroup {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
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
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.vetrf.ru/schema/cdm/registry/enterprise/service/v2", ConfigurationName="VetisEnterpriseAPI.EnterpriseServicePortType")]
    public interface EnterpriseServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessEntityByGuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityByGuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityByGuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityByGuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        businessEntityByResponse GetBusinessEntityByGuid(businessEntityByGuid request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessEntityByGuid", ReplyAction="*")]
        System.Threading.Tasks.Task<businessEntityByResponse> GetBusinessEntityByGuidAsync(businessEntityByGuid request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessEntityByUuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityByUuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityByUuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityByUuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        businessEntityByUuidResponse GetBusinessEntityByUuid(businessEntityByUuid request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessEntityByUuid", ReplyAction="*")]
        System.Threading.Tasks.Task<businessEntityByUuidResponse> GetBusinessEntityByUuidAsync(businessEntityByUuid request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessEntityList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        businessEntityListResponse GetBusinessEntityList(businessEntityList1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessEntityList", ReplyAction="*")]
        System.Threading.Tasks.Task<businessEntityListResponse> GetBusinessEntityListAsync(businessEntityList1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessEntityChangesList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityChangesList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityChangesList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessEntityChangesList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        businessEntityChangesListResponse GetBusinessEntityChangesList(businessEntityChangesList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessEntityChangesList", ReplyAction="*")]
        System.Threading.Tasks.Task<businessEntityChangesListResponse> GetBusinessEntityChangesListAsync(businessEntityChangesList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetEnterpriseByGuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetEnterpriseByGuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetEnterpriseByGuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetEnterpriseByGuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        enterpriseByResponse GetEnterpriseByGuid(enterpriseByGuid request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetEnterpriseByGuid", ReplyAction="*")]
        System.Threading.Tasks.Task<enterpriseByResponse> GetEnterpriseByGuidAsync(enterpriseByGuid request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetEnterpriseByUuid", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetEnterpriseByUuid", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetEnterpriseByUuid", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetEnterpriseByUuid", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        enterpriseByUuidResponse GetEnterpriseByUuid(enterpriseByUuid request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetEnterpriseByUuid", ReplyAction="*")]
        System.Threading.Tasks.Task<enterpriseByUuidResponse> GetEnterpriseByUuidAsync(enterpriseByUuid request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetForeignEnterpriseList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetForeignEnterpriseList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetForeignEnterpriseList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetForeignEnterpriseList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        foreignEnterpriseListResponse GetForeignEnterpriseList(foreignEnterpriseList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetForeignEnterpriseList", ReplyAction="*")]
        System.Threading.Tasks.Task<foreignEnterpriseListResponse> GetForeignEnterpriseListAsync(foreignEnterpriseList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetRussianEnterpriseList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetRussianEnterpriseList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetRussianEnterpriseList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetRussianEnterpriseList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        russianEnterpriseListResponse GetRussianEnterpriseList(russianEnterpriseList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetRussianEnterpriseList", ReplyAction="*")]
        System.Threading.Tasks.Task<russianEnterpriseListResponse> GetRussianEnterpriseListAsync(russianEnterpriseList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetForeignEnterpriseChangesList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetForeignEnterpriseChangesList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetForeignEnterpriseChangesList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetForeignEnterpriseChangesList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        foreignEnterpriseChangesListResponse GetForeignEnterpriseChangesList(foreignEnterpriseChangesList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetForeignEnterpriseChangesList", ReplyAction="*")]
        System.Threading.Tasks.Task<foreignEnterpriseChangesListResponse> GetForeignEnterpriseChangesListAsync(foreignEnterpriseChangesList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetRussianEnterpriseChangesList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetRussianEnterpriseChangesList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetRussianEnterpriseChangesList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetRussianEnterpriseChangesList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        russianEnterpriseChangesListResponse GetRussianEnterpriseChangesList(russianEnterpriseChangesList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetRussianEnterpriseChangesList", ReplyAction="*")]
        System.Threading.Tasks.Task<russianEnterpriseChangesListResponse> GetRussianEnterpriseChangesListAsync(russianEnterpriseChangesList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessMemberByGLN", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessMemberByGLN", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessMemberByGLN", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetBusinessMemberByGLN", Name="entityNotFoundFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        businessMemberByGLNResponse GetBusinessMemberByGLN(businessMemberByGLN request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetBusinessMemberByGLN", ReplyAction="*")]
        System.Threading.Tasks.Task<businessMemberByGLNResponse> GetBusinessMemberByGLNAsync(businessMemberByGLN request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetActivityLocationList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetActivityLocationList", Name="internalServiceFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetActivityLocationList", Name="incorrectRequestFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="GetActivityLocationList", Name="offsetOutOfRangeFault", Namespace="http://api.vetrf.ru/schema/cdm/base/ws-definitions")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericEntity))]
        activityLocationListResponse GetActivityLocationList(activityLocationList1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetActivityLocationList", ReplyAction="*")]
        System.Threading.Tasks.Task<activityLocationListResponse> GetActivityLocationListAsync(activityLocationList1 request);
    }
}
