using System;
using System.Xml.Serialization;

namespace IPSLAMonitor
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CustomPollersCustomPoller
    {
        private CustomPollersCustomPollerEnumeration[] enumerationsField;

        private string uniqueNameField;

        private string descriptionField;

        private string oIDField;

        private string mIBField;

        private string sNMPGetTypeField;

        private string netObjectPrefixField;

        private string groupNameField;

        private string pollerTypeField;

        private string parserField;

        private string includeHistoryField;

        private string unitField;

        private byte timeUnitIdField;

        private byte timeUnitQuantityField;

        private byte defaultDisplayTimeUnitIdField;

        private string formulaField;

        private string labelTypeField;

        private string labelDetailField;

        public CustomPollersCustomPoller()
        {
            initialize();
        }

        /// <summary>
        /// Encapsulates common functionality for initializing
        /// a CustomPoller when created programmatically.
        /// </summary>
        public void initialize()
        {
            mIBField = "";
            sNMPGetTypeField = "Get";
            netObjectPrefixField = "N";
            groupNameField = "IP_SLA_OPERATIONS";
            pollerTypeField = "S";
            parserField = "None";

            includeHistoryField = "True";
            unitField = "";
            timeUnitIdField = 0;
            timeUnitQuantityField = 1;
            defaultDisplayTimeUnitIdField = 0;
            formulaField = "";
            labelTypeField = "";
            labelDetailField = "";

            PopulateEnumerations();
        }

        /// <summary>
        /// Initialize an instance of a CustomPoller with an IPSLAOperation.
        /// </summary>
        /// <param name="op">an IPSLAOperation</param>
        /// <param name="bStatus">True if we want the status poller. False if we want the 
        /// round trip time poller.
        /// </param>
        public CustomPollersCustomPoller(IPSLAOperation op, bool bStatus)
        {	
            initialize();

            if (bStatus == false)
            {
                this.OID = "1.3.6.1.4.1.9.9.42.1.2.10.1.1." + op.IndexValue;

                this.Description = "Round Trip Time for " + op.OperationName;

                UniqueName = op.OperationName.Replace(' ', '_').Replace('\t', '_');

                enumerationsField = null; // No enumerations.
            }
            else
            {
                this.OID = "1.3.6.1.4.1.9.9.42.1.2.10.1.2." + op.IndexValue;
                this.Parser = "Enumeration";
                Description = "Operation Status for " + op.OperationName;
                UniqueName = "Status_" + op.OperationName.Replace(' ', '_').Replace('\t', '_');
            }
        }

        /// <summary>
        /// Populate the enumerations from RttResponseSense.
        /// </summary>
        private void PopulateEnumerations()
        {
            Type enumType = typeof(RttResponseSense);
            Array enumValues = Enum.GetValues(enumType);
            Array enumStrings = Enum.GetNames(enumType);

            enumerationsField = new CustomPollersCustomPollerEnumeration[enumValues.Length];

            for (int i = 0; i < enumValues.Length; i++)
            {
                CustomPollersCustomPollerEnumeration enumAdd = new CustomPollersCustomPollerEnumeration();
                enumAdd.TextValue = (string)enumStrings.GetValue(i);
                enumAdd.RawValue = UInt32.Parse(Enum.Format(enumType, enumValues.GetValue(i), "d"));
                enumerationsField[i] = enumAdd;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("Enumerations", IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Enumeration", IsNullable=true)]
        public CustomPollersCustomPollerEnumeration[] Enumerations
        {
            get
            {
                return this.enumerationsField;
            }
            set
            {
                this.enumerationsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniqueName
        {
            get
            {
                return this.uniqueNameField;
            }
            set
            {
                this.uniqueNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OID
        {
            get
            {
                return this.oIDField;
            }
            set
            {
                this.oIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MIB
        {
            get
            {
                return this.mIBField;
            }
            set
            {
                this.mIBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SNMPGetType
        {
            get
            {
                return this.sNMPGetTypeField;
            }
            set
            {
                this.sNMPGetTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NetObjectPrefix
        {
            get
            {
                return this.netObjectPrefixField;
            }
            set
            {
                this.netObjectPrefixField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroupName
        {
            get
            {
                return this.groupNameField;
            }
            set
            {
                this.groupNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PollerType
        {
            get
            {
                return this.pollerTypeField;
            }
            set
            {
                this.pollerTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Parser
        {
            get
            {
                return this.parserField;
            }
            set
            {
                this.parserField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IncludeHistory
        {
            get
            {
                return this.includeHistoryField;
            }
            set
            {
                this.includeHistoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte TimeUnitId
        {
            get
            {
                return this.timeUnitIdField;
            }
            set
            {
                this.timeUnitIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte TimeUnitQuantity
        {
            get
            {
                return this.timeUnitQuantityField;
            }
            set
            {
                this.timeUnitQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte DefaultDisplayTimeUnitId
        {
            get
            {
                return this.defaultDisplayTimeUnitIdField;
            }
            set
            {
                this.defaultDisplayTimeUnitIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Formula
        {
            get
            {
                return this.formulaField;
            }
            set
            {
                this.formulaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LabelType
        {
            get
            {
                return this.labelTypeField;
            }
            set
            {
                this.labelTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LabelDetail
        {
            get
            {
                return this.labelDetailField;
            }
            set
            {
                this.labelDetailField = value;
            }
        }
    }
}
