namespace TaldaVio.VetisDictionaryAPI
{
    using System.ComponentModel;
    using System.Threading.Tasks;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DictionaryServicePortTypeClient : System.ServiceModel.ClientBase<DictionaryServicePortType>, DictionaryServicePortType
    {
        
        public DictionaryServicePortTypeClient()
        {
        }
        
        public DictionaryServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public DictionaryServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DictionaryServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DictionaryServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        purposeByGuidResponse DictionaryServicePortType.GetPurposeByGuid(purposeByGuid request)
        {
            return base.Channel.GetPurposeByGuid(request);
        }
        
        public getPurposeByGuidResponse GetPurposeByGuid(getPurposeByGuidRequest getPurposeByGuidRequest)
        {
            purposeByGuid inValue = new purposeByGuid();
            inValue.getPurposeByGuidRequest = getPurposeByGuidRequest;
            return ((DictionaryServicePortType)(this)).GetPurposeByGuid(inValue).getPurposeByGuidResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<purposeByGuidResponse> DictionaryServicePortType.GetPurposeByGuidAsync(purposeByGuid request)
        {
            return base.Channel.GetPurposeByGuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<purposeByGuidResponse> GetPurposeByGuidAsync(getPurposeByGuidRequest getPurposeByGuidRequest)
        {
            purposeByGuid inValue = new purposeByGuid();
            inValue.getPurposeByGuidRequest = getPurposeByGuidRequest;
            return ((DictionaryServicePortType)(this)).GetPurposeByGuidAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        purposeByUuidResponse DictionaryServicePortType.GetPurposeByUuid(purposeByUuid request)
        {
            return base.Channel.GetPurposeByUuid(request);
        }
        
        public getPurposeByUuidResponse GetPurposeByUuid(getPurposeByUuidRequest getPurposeByUuidRequest)
        {
            purposeByUuid inValue = new purposeByUuid();
            inValue.getPurposeByUuidRequest = getPurposeByUuidRequest;
            return ((DictionaryServicePortType)(this)).GetPurposeByUuid(inValue).getPurposeByUuidResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<purposeByUuidResponse> DictionaryServicePortType.GetPurposeByUuidAsync(purposeByUuid request)
        {
            return base.Channel.GetPurposeByUuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<purposeByUuidResponse> GetPurposeByUuidAsync(getPurposeByUuidRequest getPurposeByUuidRequest)
        {
            purposeByUuid inValue = new purposeByUuid();
            inValue.getPurposeByUuidRequest = getPurposeByUuidRequest;
            return ((DictionaryServicePortType)(this)).GetPurposeByUuidAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        purposeListResponse DictionaryServicePortType.GetPurposeList(purposeList1 request)
        {
            return base.Channel.GetPurposeList(request);
        }
        
        public getPurposeListResponse GetPurposeList(getPurposeListRequest getPurposeListRequest)
        {
            purposeList1 inValue = new purposeList1();
            inValue.getPurposeListRequest = getPurposeListRequest;
            return ((DictionaryServicePortType)(this)).GetPurposeList(inValue).getPurposeListResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<purposeListResponse> DictionaryServicePortType.GetPurposeListAsync(purposeList1 request)
        {
            return base.Channel.GetPurposeListAsync(request);
        }
        
        public System.Threading.Tasks.Task<purposeListResponse> GetPurposeListAsync(getPurposeListRequest getPurposeListRequest)
        {
            purposeList1 inValue = new purposeList1();
            inValue.getPurposeListRequest = getPurposeListRequest;
            return ((DictionaryServicePortType)(this)).GetPurposeListAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        purposeChangesListResponse DictionaryServicePortType.GetPurposeChangesList(purposeChangesList request)
        {
            return base.Channel.GetPurposeChangesList(request);
        }
        
        public getPurposeChangesListResponse GetPurposeChangesList(getPurposeChangesListRequest getPurposeChangesListRequest)
        {
            purposeChangesList inValue = new purposeChangesList();
            inValue.getPurposeChangesListRequest = getPurposeChangesListRequest;
            return ((DictionaryServicePortType)(this)).GetPurposeChangesList(inValue).getPurposeChangesListResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<purposeChangesListResponse> DictionaryServicePortType.GetPurposeChangesListAsync(purposeChangesList request)
        {
            return base.Channel.GetPurposeChangesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<purposeChangesListResponse> GetPurposeChangesListAsync(getPurposeChangesListRequest getPurposeChangesListRequest)
        {
            purposeChangesList inValue = new purposeChangesList();
            inValue.getPurposeChangesListRequest = getPurposeChangesListRequest;
            return ((DictionaryServicePortType)(this)).GetPurposeChangesListAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        unitByGuidResponse DictionaryServicePortType.GetUnitByGuid(unitByGuid request)
        {
            return base.Channel.GetUnitByGuid(request);
        }
        
        public getUnitByGuidResponse GetUnitByGuid(getUnitByGuidRequest getUnitByGuidRequest)
        {
            unitByGuid inValue = new unitByGuid();
            inValue.getUnitByGuidRequest = getUnitByGuidRequest;
            return ((DictionaryServicePortType)(this)).GetUnitByGuid(inValue).getUnitByGuidResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<unitByGuidResponse> DictionaryServicePortType.GetUnitByGuidAsync(unitByGuid request)
        {
            return base.Channel.GetUnitByGuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<unitByGuidResponse> GetUnitByGuidAsync(getUnitByGuidRequest getUnitByGuidRequest)
        {
            unitByGuid inValue = new unitByGuid();
            inValue.getUnitByGuidRequest = getUnitByGuidRequest;
            return ((DictionaryServicePortType)(this)).GetUnitByGuidAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        unitByUuidResponse DictionaryServicePortType.GetUnitByUuid(unitByUuid request)
        {
            return base.Channel.GetUnitByUuid(request);
        }
        
        public getUnitByUuidResponse GetUnitByUuid(getUnitByUuidRequest getUnitByUuidRequest)
        {
            unitByUuid inValue = new unitByUuid();
            inValue.getUnitByUuidRequest = getUnitByUuidRequest;
            return ((DictionaryServicePortType)(this)).GetUnitByUuid(inValue).getUnitByUuidResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<unitByUuidResponse> DictionaryServicePortType.GetUnitByUuidAsync(unitByUuid request)
        {
            return base.Channel.GetUnitByUuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<unitByUuidResponse> GetUnitByUuidAsync(getUnitByUuidRequest getUnitByUuidRequest)
        {
            unitByUuid inValue = new unitByUuid();
            inValue.getUnitByUuidRequest = getUnitByUuidRequest;
            return ((DictionaryServicePortType)(this)).GetUnitByUuidAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        unitListResponse DictionaryServicePortType.GetUnitList(unitList1 request)
        {
            return base.Channel.GetUnitList(request);
        }
        
        public getUnitListResponse GetUnitList(getUnitListRequest getUnitListRequest)
        {
            unitList1 inValue = new unitList1();
            inValue.getUnitListRequest = getUnitListRequest;
            return ((DictionaryServicePortType)(this)).GetUnitList(inValue).getUnitListResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<unitListResponse> DictionaryServicePortType.GetUnitListAsync(unitList1 request)
        {
            return base.Channel.GetUnitListAsync(request);
        }
        
        public System.Threading.Tasks.Task<unitListResponse> GetUnitListAsync(getUnitListRequest getUnitListRequest)
        {
            unitList1 inValue = new unitList1();
            inValue.getUnitListRequest = getUnitListRequest;
            return ((DictionaryServicePortType)(this)).GetUnitListAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        unitChangesListResponse DictionaryServicePortType.GetUnitChangesList(unitChangesList request)
        {
            return base.Channel.GetUnitChangesList(request);
        }
        
        public getUnitChangesListResponse GetUnitChangesList(getUnitChangesListRequest getUnitChangesListRequest)
        {
            unitChangesList inValue = new unitChangesList();
            inValue.getUnitChangesListRequest = getUnitChangesListRequest;
            return ((DictionaryServicePortType)(this)).GetUnitChangesList(inValue).getUnitChangesListResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<unitChangesListResponse> DictionaryServicePortType.GetUnitChangesListAsync(unitChangesList request)
        {
            return base.Channel.GetUnitChangesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<unitChangesListResponse> GetUnitChangesListAsync(getUnitChangesListRequest getUnitChangesListRequest)
        {
            unitChangesList inValue = new unitChangesList();
            inValue.getUnitChangesListRequest = getUnitChangesListRequest;
            return ((DictionaryServicePortType)(this)).GetUnitChangesListAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        diseaseByGuidResponse DictionaryServicePortType.GetDiseaseByGuid(diseaseByGuid request)
        {
            return base.Channel.GetDiseaseByGuid(request);
        }
        
        public getDiseaseByGuidResponse GetDiseaseByGuid(getDiseaseByGuidRequest getDiseaseByGuidRequest)
        {
            diseaseByGuid inValue = new diseaseByGuid();
            inValue.getDiseaseByGuidRequest = getDiseaseByGuidRequest;
            return ((DictionaryServicePortType)(this)).GetDiseaseByGuid(inValue).getDiseaseByGuidResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<diseaseByGuidResponse> DictionaryServicePortType.GetDiseaseByGuidAsync(diseaseByGuid request)
        {
            return base.Channel.GetDiseaseByGuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<diseaseByGuidResponse> GetDiseaseByGuidAsync(getDiseaseByGuidRequest getDiseaseByGuidRequest)
        {
            diseaseByGuid inValue = new diseaseByGuid();
            inValue.getDiseaseByGuidRequest = getDiseaseByGuidRequest;
            return ((DictionaryServicePortType)(this)).GetDiseaseByGuidAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        diseaseByUuidResponse DictionaryServicePortType.GetDiseaseByUuid(diseaseByUuid request)
        {
            return base.Channel.GetDiseaseByUuid(request);
        }
        
        public getDiseaseByUuidResponse GetDiseaseByUuid(getDiseaseByUuidRequest getDiseaseByUuidRequest)
        {
            diseaseByUuid inValue = new diseaseByUuid();
            inValue.getDiseaseByUuidRequest = getDiseaseByUuidRequest;
            return ((DictionaryServicePortType)(this)).GetDiseaseByUuid(inValue).getDiseaseByUuidResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<diseaseByUuidResponse> DictionaryServicePortType.GetDiseaseByUuidAsync(diseaseByUuid request)
        {
            return base.Channel.GetDiseaseByUuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<diseaseByUuidResponse> GetDiseaseByUuidAsync(getDiseaseByUuidRequest getDiseaseByUuidRequest)
        {
            diseaseByUuid inValue = new diseaseByUuid();
            inValue.getDiseaseByUuidRequest = getDiseaseByUuidRequest;
            return ((DictionaryServicePortType)(this)).GetDiseaseByUuidAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        diseaseListResponse DictionaryServicePortType.GetDiseaseList(diseaseList request)
        {
            return base.Channel.GetDiseaseList(request);
        }
        
        public getDiseaseListResponse GetDiseaseList(getDiseaseListRequest getDiseaseListRequest)
        {
            diseaseList inValue = new diseaseList();
            inValue.getDiseaseListRequest = getDiseaseListRequest;
            return ((DictionaryServicePortType)(this)).GetDiseaseList(inValue).getDiseaseListResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<diseaseListResponse> DictionaryServicePortType.GetDiseaseListAsync(diseaseList request)
        {
            return base.Channel.GetDiseaseListAsync(request);
        }
        
        public System.Threading.Tasks.Task<diseaseListResponse> GetDiseaseListAsync(getDiseaseListRequest getDiseaseListRequest)
        {
            diseaseList inValue = new diseaseList();
            inValue.getDiseaseListRequest = getDiseaseListRequest;
            return ((DictionaryServicePortType)(this)).GetDiseaseListAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        diseaseChangesListResponse DictionaryServicePortType.GetDiseaseChangesList(diseaseChangesList request)
        {
            return base.Channel.GetDiseaseChangesList(request);
        }
        
        public getDiseaseChangesListResponse GetDiseaseChangesList(getDiseaseChangesListRequest getDiseaseChangesListRequest)
        {
            diseaseChangesList inValue = new diseaseChangesList();
            inValue.getDiseaseChangesListRequest = getDiseaseChangesListRequest;
            return ((DictionaryServicePortType)(this)).GetDiseaseChangesList(inValue).getDiseaseChangesListResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<diseaseChangesListResponse> DictionaryServicePortType.GetDiseaseChangesListAsync(diseaseChangesList request)
        {
            return base.Channel.GetDiseaseChangesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<diseaseChangesListResponse> GetDiseaseChangesListAsync(getDiseaseChangesListRequest getDiseaseChangesListRequest)
        {
            diseaseChangesList inValue = new diseaseChangesList();
            inValue.getDiseaseChangesListRequest = getDiseaseChangesListRequest;
            return ((DictionaryServicePortType)(this)).GetDiseaseChangesListAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        researchMethodByGuidResponse DictionaryServicePortType.GetResearchMethodByGuid(researchMethodByGuid request)
        {
            return base.Channel.GetResearchMethodByGuid(request);
        }
        
        public getResearchMethodByGuidResponse GetResearchMethodByGuid(getResearchMethodByGuidRequest getResearchMethodByGuidRequest)
        {
            researchMethodByGuid inValue = new researchMethodByGuid();
            inValue.getResearchMethodByGuidRequest = getResearchMethodByGuidRequest;
            return ((DictionaryServicePortType)(this)).GetResearchMethodByGuid(inValue).getResearchMethodByGuidResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<researchMethodByGuidResponse> DictionaryServicePortType.GetResearchMethodByGuidAsync(researchMethodByGuid request)
        {
            return base.Channel.GetResearchMethodByGuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<researchMethodByGuidResponse> GetResearchMethodByGuidAsync(getResearchMethodByGuidRequest getResearchMethodByGuidRequest)
        {
            researchMethodByGuid inValue = new researchMethodByGuid();
            inValue.getResearchMethodByGuidRequest = getResearchMethodByGuidRequest;
            return ((DictionaryServicePortType)(this)).GetResearchMethodByGuidAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        researchMethodByUuidResponse DictionaryServicePortType.GetResearchMethodByUuid(researchMethodByUuid request)
        {
            return base.Channel.GetResearchMethodByUuid(request);
        }
        
        public getResearchMethodByUuidResponse GetResearchMethodByUuid(getResearchMethodByUuidRequest getResearchMethodByUuidRequest)
        {
            researchMethodByUuid inValue = new researchMethodByUuid();
            inValue.getResearchMethodByUuidRequest = getResearchMethodByUuidRequest;
            return ((DictionaryServicePortType)(this)).GetResearchMethodByUuid(inValue).getResearchMethodByUuidResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<researchMethodByUuidResponse> DictionaryServicePortType.GetResearchMethodByUuidAsync(researchMethodByUuid request)
        {
            return base.Channel.GetResearchMethodByUuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<researchMethodByUuidResponse> GetResearchMethodByUuidAsync(getResearchMethodByUuidRequest getResearchMethodByUuidRequest)
        {
            researchMethodByUuid inValue = new researchMethodByUuid();
            inValue.getResearchMethodByUuidRequest = getResearchMethodByUuidRequest;
            return ((DictionaryServicePortType)(this)).GetResearchMethodByUuidAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        researchMethodListResponse DictionaryServicePortType.GetResearchMethodList(researchMethodList1 request)
        {
            return base.Channel.GetResearchMethodList(request);
        }
        
        public getResearchMethodListResponse GetResearchMethodList(getResearchMethodListRequest getResearchMethodListRequest)
        {
            researchMethodList1 inValue = new researchMethodList1();
            inValue.getResearchMethodListRequest = getResearchMethodListRequest;
            return ((DictionaryServicePortType)(this)).GetResearchMethodList(inValue).getResearchMethodListResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<researchMethodListResponse> DictionaryServicePortType.GetResearchMethodListAsync(researchMethodList1 request)
        {
            return base.Channel.GetResearchMethodListAsync(request);
        }
        
        public System.Threading.Tasks.Task<researchMethodListResponse> GetResearchMethodListAsync(getResearchMethodListRequest getResearchMethodListRequest)
        {
            researchMethodList1 inValue = new researchMethodList1();
            inValue.getResearchMethodListRequest = getResearchMethodListRequest;
            return ((DictionaryServicePortType)(this)).GetResearchMethodListAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        researchMethodChangesListResponse DictionaryServicePortType.GetResearchMethodChangesList(researchMethodChangesList request)
        {
            return base.Channel.GetResearchMethodChangesList(request);
        }
        
        public getResearchMethodChangesListResponse GetResearchMethodChangesList(getResearchMethodChangesListRequest getResearchMethodChangesListRequest)
        {
            researchMethodChangesList inValue = new researchMethodChangesList();
            inValue.getResearchMethodChangesListRequest = getResearchMethodChangesListRequest;
            return ((DictionaryServicePortType)(this)).GetResearchMethodChangesList(inValue).getResearchMethodChangesListResponse;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<researchMethodChangesListResponse> DictionaryServicePortType.GetResearchMethodChangesListAsync(researchMethodChangesList request)
        {
            return base.Channel.GetResearchMethodChangesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<researchMethodChangesListResponse> GetResearchMethodChangesListAsync(getResearchMethodChangesListRequest getResearchMethodChangesListRequest)
        {
            researchMethodChangesList inValue = new researchMethodChangesList();
            inValue.getResearchMethodChangesListRequest = getResearchMethodChangesListRequest;
            return ((DictionaryServicePortType)(this)).GetResearchMethodChangesListAsync(inValue);
        }
    }
}
