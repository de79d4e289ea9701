// Stand-in for Standard.Licensing.License (Standard.Licensing): the licence read from its XML text.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Standard.Licensing
{
    public enum LicenseType
    {
        Trial = 1,
        Standard = 2
    }

    /// <summary>Licence holder.</summary>
    public class Customer
    {
        private readonly XElement element;

        internal Customer(XElement element)
        {
            this.element = element;
        }

        public string Name => element?.Element("Name")?.Value;
        public string Email => element?.Element("Email")?.Value;
    }

    /// <summary>Name/value attributes of a licence (&lt;Attribute name="..."&gt;value&lt;/Attribute&gt;).</summary>
    public class LicenseAttributes
    {
        private readonly XElement element;

        internal LicenseAttributes(XElement element)
        {
            this.element = element;
        }

        public string Get(string key)
        {
            return element?.Elements("Attribute").FirstOrDefault(e => (string)e.Attribute("name") == key)?.Value;
        }
    }

    /// <summary>A licence. There is no public key here, so no signature is ever valid.</summary>
    public class License
    {
        private readonly XElement xmlData;

        private License(XElement xmlData)
        {
            this.xmlData = xmlData;
        }

        public static License Load(string xmlString)
        {
            return new License(XElement.Parse(xmlString, LoadOptions.None));
        }

        public LicenseType Type => (LicenseType)Enum.Parse(typeof(LicenseType), xmlData.Element("Type")?.Value ?? "Trial", false);

        public int Quantity => int.Parse(xmlData.Element("Quantity")?.Value ?? "0", CultureInfo.InvariantCulture);

        public Customer Customer => new Customer(xmlData.Element("Customer"));

        public LicenseAttributes AdditionalAttributes => new LicenseAttributes(xmlData.Element("LicenseAttributes"));

        public DateTime Expiration
        {
            get
            {
                string value = xmlData.Element("Expiration")?.Value;
                return value == null ? DateTime.MaxValue : DateTime.ParseExact(value, "r", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Always false: the signing key of the licences is not available to this stand-in.</summary>
        public bool VerifySignature(string publicKey)
        {
            return false;
        }
    }
}
