namespace TaldaVio.VetisEnterpriseAPI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EnterpriseServicePortTypeClient : System.ServiceModel.ClientBase<EnterpriseServicePortType>, EnterpriseServicePortType
    {
        /// <remarks/>
        public EnterpriseServicePortTypeClient() { }

        /// <remarks/>
        public EnterpriseServicePortTypeClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        { }

        /// <remarks/>
        public EnterpriseServicePortTypeClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        { }

        /// <remarks/>
        public EnterpriseServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        { }

        /// <remarks/>
        public EnterpriseServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        { }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        businessEntityByResponse EnterpriseServicePortType.GetBusinessEntityByGuid(businessEntityByGuid request)
        {
            return base.Channel.GetBusinessEntityByGuid(request);
        }
        
        public getBusinessEntityByGuidResponse GetBusinessEntityByGuid(getBusinessEntityByGuidRequest getBusinessEntityByGuidRequest)
        {
            businessEntityByGuid inValue = new businessEntityByGuid();
            inValue.getBusinessEntityByGuidRequest = getBusinessEntityByGuidRequest;
            businessEntityByResponse retVal = ((EnterpriseServicePortType)(this)).GetBusinessEntityByGuid(inValue);
            return retVal.getBusinessEntityByGuidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<businessEntityByResponse> EnterpriseServicePortType.GetBusinessEntityByGuidAsync(businessEntityByGuid request)
        {
            return base.Channel.GetBusinessEntityByGuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<businessEntityByResponse> GetBusinessEntityByGuidAsync(getBusinessEntityByGuidRequest getBusinessEntityByGuidRequest)
        {
            businessEntityByGuid inValue = new businessEntityByGuid();
            inValue.getBusinessEntityByGuidRequest = getBusinessEntityByGuidRequest;
            return ((EnterpriseServicePortType)(this)).GetBusinessEntityByGuidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        businessEntityByUuidResponse EnterpriseServicePortType.GetBusinessEntityByUuid(businessEntityByUuid request)
        {
            return base.Channel.GetBusinessEntityByUuid(request);
        }
        
        public getBusinessEntityByUuidResponse GetBusinessEntityByUuid(getBusinessEntityByUuidRequest getBusinessEntityByUuidRequest)
        {
            businessEntityByUuid inValue = new businessEntityByUuid();
            inValue.getBusinessEntityByUuidRequest = getBusinessEntityByUuidRequest;
            businessEntityByUuidResponse retVal = ((EnterpriseServicePortType)(this)).GetBusinessEntityByUuid(inValue);
            return retVal.getBusinessEntityByUuidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<businessEntityByUuidResponse> EnterpriseServicePortType.GetBusinessEntityByUuidAsync(businessEntityByUuid request)
        {
            return base.Channel.GetBusinessEntityByUuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<businessEntityByUuidResponse> GetBusinessEntityByUuidAsync(getBusinessEntityByUuidRequest getBusinessEntityByUuidRequest)
        {
            businessEntityByUuid inValue = new businessEntityByUuid();
            inValue.getBusinessEntityByUuidRequest = getBusinessEntityByUuidRequest;
            return ((EnterpriseServicePortType)(this)).GetBusinessEntityByUuidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        businessEntityListResponse EnterpriseServicePortType.GetBusinessEntityList(businessEntityList1 request)
        {
            return base.Channel.GetBusinessEntityList(request);
        }
        
        public getBusinessEntityListResponse GetBusinessEntityList(getBusinessEntityListRequest getBusinessEntityListRequest)
        {
            businessEntityList1 inValue = new businessEntityList1();
            inValue.getBusinessEntityListRequest = getBusinessEntityListRequest;
            businessEntityListResponse retVal = ((EnterpriseServicePortType)(this)).GetBusinessEntityList(inValue);
            return retVal.getBusinessEntityListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<businessEntityListResponse> EnterpriseServicePortType.GetBusinessEntityListAsync(businessEntityList1 request)
        {
            return base.Channel.GetBusinessEntityListAsync(request);
        }
        
        public System.Threading.Tasks.Task<businessEntityListResponse> GetBusinessEntityListAsync(getBusinessEntityListRequest getBusinessEntityListRequest)
        {
            businessEntityList1 inValue = new businessEntityList1();
            inValue.getBusinessEntityListRequest = getBusinessEntityListRequest;
            return ((EnterpriseServicePortType)(this)).GetBusinessEntityListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        businessEntityChangesListResponse EnterpriseServicePortType.GetBusinessEntityChangesList(businessEntityChangesList request)
        {
            return base.Channel.GetBusinessEntityChangesList(request);
        }
        
        public getBusinessEntityChangesListResponse GetBusinessEntityChangesList(getBusinessEntityChangesListRequest getBusinessEntityChangesListRequest)
        {
            businessEntityChangesList inValue = new businessEntityChangesList();
            inValue.getBusinessEntityChangesListRequest = getBusinessEntityChangesListRequest;
            businessEntityChangesListResponse retVal = ((EnterpriseServicePortType)(this)).GetBusinessEntityChangesList(inValue);
            return retVal.getBusinessEntityChangesListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<businessEntityChangesListResponse> EnterpriseServicePortType.GetBusinessEntityChangesListAsync(businessEntityChangesList request)
        {
            return base.Channel.GetBusinessEntityChangesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<businessEntityChangesListResponse> GetBusinessEntityChangesListAsync(getBusinessEntityChangesListRequest getBusinessEntityChangesListRequest)
        {
            businessEntityChangesList inValue = new businessEntityChangesList();
            inValue.getBusinessEntityChangesListRequest = getBusinessEntityChangesListRequest;
            return ((EnterpriseServicePortType)(this)).GetBusinessEntityChangesListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enterpriseByResponse EnterpriseServicePortType.GetEnterpriseByGuid(enterpriseByGuid request)
        {
            return base.Channel.GetEnterpriseByGuid(request);
        }
        
        public getEnterpriseByGuidResponse GetEnterpriseByGuid(getEnterpriseByGuidRequest getEnterpriseByGuidRequest)
        {
            enterpriseByGuid inValue = new enterpriseByGuid();
            inValue.getEnterpriseByGuidRequest = getEnterpriseByGuidRequest;
            enterpriseByResponse retVal = ((EnterpriseServicePortType)(this)).GetEnterpriseByGuid(inValue);
            return retVal.getEnterpriseByGuidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<enterpriseByResponse> EnterpriseServicePortType.GetEnterpriseByGuidAsync(enterpriseByGuid request)
        {
            return base.Channel.GetEnterpriseByGuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<enterpriseByResponse> GetEnterpriseByGuidAsync(getEnterpriseByGuidRequest getEnterpriseByGuidRequest)
        {
            enterpriseByGuid inValue = new enterpriseByGuid();
            inValue.getEnterpriseByGuidRequest = getEnterpriseByGuidRequest;
            return ((EnterpriseServicePortType)(this)).GetEnterpriseByGuidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        enterpriseByUuidResponse EnterpriseServicePortType.GetEnterpriseByUuid(enterpriseByUuid request)
        {
            return base.Channel.GetEnterpriseByUuid(request);
        }
        
        public getEnterpriseByUuidResponse GetEnterpriseByUuid(getEnterpriseByUuidRequest getEnterpriseByUuidRequest)
        {
            enterpriseByUuid inValue = new enterpriseByUuid();
            inValue.getEnterpriseByUuidRequest = getEnterpriseByUuidRequest;
            enterpriseByUuidResponse retVal = ((EnterpriseServicePortType)(this)).GetEnterpriseByUuid(inValue);
            return retVal.getEnterpriseByUuidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<enterpriseByUuidResponse> EnterpriseServicePortType.GetEnterpriseByUuidAsync(enterpriseByUuid request)
        {
            return base.Channel.GetEnterpriseByUuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<enterpriseByUuidResponse> GetEnterpriseByUuidAsync(getEnterpriseByUuidRequest getEnterpriseByUuidRequest)
        {
            enterpriseByUuid inValue = new enterpriseByUuid();
            inValue.getEnterpriseByUuidRequest = getEnterpriseByUuidRequest;
            return ((EnterpriseServicePortType)(this)).GetEnterpriseByUuidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        foreignEnterpriseListResponse EnterpriseServicePortType.GetForeignEnterpriseList(foreignEnterpriseList request)
        {
            return base.Channel.GetForeignEnterpriseList(request);
        }
        
        public getForeignEnterpriseListResponse GetForeignEnterpriseList(getForeignEnterpriseListRequest getForeignEnterpriseListRequest)
        {
            foreignEnterpriseList inValue = new foreignEnterpriseList();
            inValue.getForeignEnterpriseListRequest = getForeignEnterpriseListRequest;
            foreignEnterpriseListResponse retVal = ((EnterpriseServicePortType)(this)).GetForeignEnterpriseList(inValue);
            return retVal.getForeignEnterpriseListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<foreignEnterpriseListResponse> EnterpriseServicePortType.GetForeignEnterpriseListAsync(foreignEnterpriseList request)
        {
            return base.Channel.GetForeignEnterpriseListAsync(request);
        }
        
        public System.Threading.Tasks.Task<foreignEnterpriseListResponse> GetForeignEnterpriseListAsync(getForeignEnterpriseListRequest getForeignEnterpriseListRequest)
        {
            foreignEnterpriseList inValue = new foreignEnterpriseList();
            inValue.getForeignEnterpriseListRequest = getForeignEnterpriseListRequest;
            return ((EnterpriseServicePortType)(this)).GetForeignEnterpriseListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        russianEnterpriseListResponse EnterpriseServicePortType.GetRussianEnterpriseList(russianEnterpriseList request)
        {
            return base.Channel.GetRussianEnterpriseList(request);
        }
        
        public getRussianEnterpriseListResponse GetRussianEnterpriseList(getRussianEnterpriseListRequest getRussianEnterpriseListRequest)
        {
            russianEnterpriseList inValue = new russianEnterpriseList();
            inValue.getRussianEnterpriseListRequest = getRussianEnterpriseListRequest;
            russianEnterpriseListResponse retVal = ((EnterpriseServicePortType)(this)).GetRussianEnterpriseList(inValue);
            return retVal.getRussianEnterpriseListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<russianEnterpriseListResponse> EnterpriseServicePortType.GetRussianEnterpriseListAsync(russianEnterpriseList request)
        {
            return base.Channel.GetRussianEnterpriseListAsync(request);
        }
        
        public System.Threading.Tasks.Task<russianEnterpriseListResponse> GetRussianEnterpriseListAsync(getRussianEnterpriseListRequest getRussianEnterpriseListRequest)
        {
            russianEnterpriseList inValue = new russianEnterpriseList();
            inValue.getRussianEnterpriseListRequest = getRussianEnterpriseListRequest;
            return ((EnterpriseServicePortType)(this)).GetRussianEnterpriseListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        foreignEnterpriseChangesListResponse EnterpriseServicePortType.GetForeignEnterpriseChangesList(foreignEnterpriseChangesList request)
        {
            return base.Channel.GetForeignEnterpriseChangesList(request);
        }
        
        public getForeignEnterpriseChangesListResponse GetForeignEnterpriseChangesList(getForeignEnterpriseChangesListRequest getForeignEnterpriseChangesListRequest)
        {
            foreignEnterpriseChangesList inValue = new foreignEnterpriseChangesList();
            inValue.getForeignEnterpriseChangesListRequest = getForeignEnterpriseChangesListRequest;
            foreignEnterpriseChangesListResponse retVal = ((EnterpriseServicePortType)(this)).GetForeignEnterpriseChangesList(inValue);
            return retVal.getForeignEnterpriseChangesListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<foreignEnterpriseChangesListResponse> EnterpriseServicePortType.GetForeignEnterpriseChangesListAsync(foreignEnterpriseChangesList request)
        {
            return base.Channel.GetForeignEnterpriseChangesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<foreignEnterpriseChangesListResponse> GetForeignEnterpriseChangesListAsync(getForeignEnterpriseChangesListRequest getForeignEnterpriseChangesListRequest)
        {
            foreignEnterpriseChangesList inValue = new foreignEnterpriseChangesList();
            inValue.getForeignEnterpriseChangesListRequest = getForeignEnterpriseChangesListRequest;
            return ((EnterpriseServicePortType)(this)).GetForeignEnterpriseChangesListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        russianEnterpriseChangesListResponse EnterpriseServicePortType.GetRussianEnterpriseChangesList(russianEnterpriseChangesList request)
        {
            return base.Channel.GetRussianEnterpriseChangesList(request);
        }
        
        public getRussianEnterpriseChangesListResponse GetRussianEnterpriseChangesList(getRussianEnterpriseChangesListRequest getRussianEnterpriseChangesListRequest)
        {
            russianEnterpriseChangesList inValue = new russianEnterpriseChangesList();
            inValue.getRussianEnterpriseChangesListRequest = getRussianEnterpriseChangesListRequest;
            russianEnterpriseChangesListResponse retVal = ((EnterpriseServicePortType)(this)).GetRussianEnterpriseChangesList(inValue);
            return retVal.getRussianEnterpriseChangesListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<russianEnterpriseChangesListResponse> EnterpriseServicePortType.GetRussianEnterpriseChangesListAsync(russianEnterpriseChangesList request)
        {
            return base.Channel.GetRussianEnterpriseChangesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<russianEnterpriseChangesListResponse> GetRussianEnterpriseChangesListAsync(getRussianEnterpriseChangesListRequest getRussianEnterpriseChangesListRequest)
        {
            russianEnterpriseChangesList inValue = new russianEnterpriseChangesList();
            inValue.getRussianEnterpriseChangesListRequest = getRussianEnterpriseChangesListRequest;
            return ((EnterpriseServicePortType)(this)).GetRussianEnterpriseChangesListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        businessMemberByGLNResponse EnterpriseServicePortType.GetBusinessMemberByGLN(businessMemberByGLN request)
        {
            return base.Channel.GetBusinessMemberByGLN(request);
        }
        
        public getBusinessMemberByGLNResponse GetBusinessMemberByGLN(getBusinessMemberByGLNRequest getBusinessMemberByGLNRequest)
        {
            businessMemberByGLN inValue = new businessMemberByGLN();
            inValue.getBusinessMemberByGLNRequest = getBusinessMemberByGLNRequest;
            businessMemberByGLNResponse retVal = ((EnterpriseServicePortType)(this)).GetBusinessMemberByGLN(inValue);
            return retVal.getBusinessMemberByGLNResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<businessMemberByGLNResponse> EnterpriseServicePortType.GetBusinessMemberByGLNAsync(businessMemberByGLN request)
        {
            return base.Channel.GetBusinessMemberByGLNAsync(request);
        }
        
        public System.Threading.Tasks.Task<businessMemberByGLNResponse> GetBusinessMemberByGLNAsync(getBusinessMemberByGLNRequest getBusinessMemberByGLNRequest)
        {
            businessMemberByGLN inValue = new businessMemberByGLN();
            inValue.getBusinessMemberByGLNRequest = getBusinessMemberByGLNRequest;
            return ((EnterpriseServicePortType)(this)).GetBusinessMemberByGLNAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        activityLocationListResponse EnterpriseServicePortType.GetActivityLocationList(activityLocationList1 request)
        {
            return base.Channel.GetActivityLocationList(request);
        }
        
        public getActivityLocationListResponse GetActivityLocationList(getActivityLocationListRequest getActivityLocationListRequest)
        {
            activityLocationList1 inValue = new activityLocationList1();
            inValue.getActivityLocationListRequest = getActivityLocationListRequest;
            activityLocationListResponse retVal = ((EnterpriseServicePortType)(this)).GetActivityLocationList(inValue);
            return retVal.getActivityLocationListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<activityLocationListResponse> EnterpriseServicePortType.GetActivityLocationListAsync(activityLocationList1 request)
        {
            return base.Channel.GetActivityLocationListAsync(request);
        }
        
        public System.Threading.Tasks.Task<activityLocationListResponse> GetActivityLocationListAsync(getActivityLocationListRequest getActivityLocationListRequest)
        {
            activityLocationList1 inValue = new activityLocationList1();
            inValue.getActivityLocationListRequest = getActivityLocationListRequest;
            return ((EnterpriseServicePortType)(this)).GetActivityLocationListAsync(inValue);
        }
    }
}
