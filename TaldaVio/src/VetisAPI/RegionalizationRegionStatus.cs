using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TaldaVio.VetisAPI
{

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://api.vetrf.ru/schema/cdm/dictionary/v2")]
    public class RegionalizationRegionStatus : GenericVersioningEntity
    {

        private string referenceNumberField;

        private Area r13nZoneField;

        private Area[] excludedR13nZoneField;

        private RegionalizationStatus[] r13nStatusField;

        [XmlElementAttribute(DataType = "token", Order = 0)]
        public string referenceNumber
        {
            get
            {
                return this.referenceNumberField;
            }
            set
            {
                this.referenceNumberField = value;
                this.RaisePropertyChanged("referenceNumber");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public Area r13nZone
        {
            get
            {
                return this.r13nZoneField;
            }
            set
            {
                this.r13nZoneField = value;
                this.RaisePropertyChanged("r13nZone");
            }
        }

        [XmlElementAttribute("excludedR13nZone", Order = 2)]
        public Area[] excludedR13nZone
        {
            get
            {
                return this.excludedR13nZoneField;
            }
            set
            {
                this.excludedR13nZoneField = value;
                this.RaisePropertyChanged("excludedR13nZone");
            }
        }

        [XmlElementAttribute("r13nStatus", Order = 3)]
        public RegionalizationStatus[] r13nStatus
        {
            get
            {
                return this.r13nStatusField;
            }
            set
            {
                this.r13nStatusField = value;
                this.RaisePropertyChanged("r13nStatus");
            }
        }
    }
}
