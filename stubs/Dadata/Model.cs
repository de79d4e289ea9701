// Stand-in for Dadata.Model (Dadata client): the response classes of the suggestions API, fields as named in its JSON.
using System.Collections.Generic;

namespace Dadata.Model
{
    public class Suggestion<T>
    {
        public string value { get; set; }
        public string unrestricted_value { get; set; }
        public T data { get; set; }
    }

    public class SuggestResponse<T>
    {
        public List<Suggestion<T>> suggestions { get; set; } = new List<Suggestion<T>>();
    }

    public class SuggestPartyResponse : SuggestResponse<Party>
    {
    }

    public class SuggestBankResponse : SuggestResponse<Bank>
    {
    }

    public enum PartyType
    {
        LEGAL,
        INDIVIDUAL
    }

    public class PartyName
    {
        public string full_with_opf { get; set; }
        public string short_with_opf { get; set; }
    }

    public class PartyManagement
    {
        public string name { get; set; }
        public string post { get; set; }
    }

    /// <summary>
    /// Declares only a few of the fields that the Dadata client's Address has, so the other address
    /// parts of a response have no property here.
    /// </summary>
    public class Address
    {
        public string fias_id { get; set; }
        public string tax_office { get; set; }
        public string region_kladr_id { get; set; }
        public string street_with_type { get; set; }
        public string settlement_with_type { get; set; }
        public string postal_code { get; set; }
        public string house { get; set; }
        public string flat { get; set; }
        public string block { get; set; }
        public string area_with_type { get; set; }
        public string city { get; set; }
    }

    /// <summary>
    /// Likewise holds only a few of the Dadata client's Party fields.
    /// </summary>
    public class Party
    {
        public string inn { get; set; }
        public string kpp { get; set; }
        public string ogrn { get; set; }
        public PartyType type { get; set; }
        public PartyName name { get; set; }
        public PartyManagement management { get; set; }
        public Suggestion<Address> address { get; set; }
    }

    public class BankName
    {
        public string payment { get; set; }
    }

    public class Bank
    {
        public string bic { get; set; }
        public string swift { get; set; }
        public string correspondent_account { get; set; }
        public string okpo { get; set; }
        public BankName name { get; set; }
    }
}
