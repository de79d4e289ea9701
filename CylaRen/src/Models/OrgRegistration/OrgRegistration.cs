/*
 * Forms an organization registration request. OrgCert carries a type code, Details with tax
 * identifiers and an Address, and OfferAcceptance with a signature string and its Signer. Every
 * value is a plain string or nested object with no checks. The caller fills in what the type
 * requires, because Details.Name accepts any object and is written in whatever shape is assigned.
 */
namespace CylaRen.Models.OrgRegistration
{
    /// <summary>
    /// Заявка на регистрацию организации (SP — ИП, LE — юрлицо)
    /// </summary>
    public class OrgCert
    {
        public string Type { get; set; }
        public Details Details { get; set; }
        public OfferAcceptance OfferAcceptance { get; set; }
    }

    public class Details
    {
        public string Inn { get; set; }
        public string Kpp { get; set; }
        /// <summary>
        /// Для ИП — ФИО (Signer), для юрлица — строка
        /// </summary>
        public object Name { get; set; }
        public string Ogrn { get; set; }
        public string TaxBranch { get; set; }
        public Address Address { get; set; }
    }

    public class Address
    {
        public string State { get; set; }
        public string District { get; set; }
        public string City { get; set; }
        public string Settlement { get; set; }
        public string Zip { get; set; }
        public string Street { get; set; }
        public string Building { get; set; }
        public string House { get; set; }
        public string Apartment { get; set; }
    }

    public class OfferAcceptance
    {
        public string Signature { get; set; }
        public Signer Signer { get; set; }
    }

    /// <summary>
    /// The same name class serves both the offer signer and, per the Name comment, the name of an
    /// individual entrepreneur in Details.
    /// </summary>
    public class Signer
    {
        public string First { get; set; }
        public string Middle { get; set; }
        public string Last { get; set; }
    }
}
