using System.Collections.Generic;

namespace TeldeBex.ApiServices
{
    /// <summary>
    /// HizliApiClient names this class in a using static line; the request and answer models of
    /// SendInvoiceModel stand beside it, top-level, as FormIntegrationSend uses them.
    /// </summary>
    public static class HizliIntegratorModel
    {
    }

    /// <summary>
    /// One invoice of a SendInvoiceModel request. AppType 1 is e-Fatura, 3 e-Arşiv.
    /// </summary>
    public class InvoiceRequestModel
    {
        public int AppType { get; set; }
        public int LocalId { get; set; }
        public bool IsDraft { get; set; }
        public bool IsPreview { get; set; }
        public bool IsDraftSend { get; set; }
        public bool UpdateDocument { get; set; }
        public string SourceUrn { get; set; }
        public string DestinationUrn { get; set; }
        public string DestinationIdentifier { get; set; }
        public InvoiceModel InvoiceModel { get; set; }
    }

    /// <summary>
    /// The lowercase property names go out as-is.
    /// </summary>
    public class InvoiceModel
    {
        public InvoiceHeader invoiceheader { get; set; }
        public Customer customer { get; set; }
        public Supplier supplier { get; set; }
        public List<InvoiceLine> invoiceLines { get; set; }
        public List<PaymentMean> paymentMeans { get; set; }
        public List<BillingReference> billingReferences { get; set; }
        public List<AllowanceCharge> allowanceCharges { get; set; }
    }

    /// <summary>
    /// SendInvoiceModel answers with one of these per invoice sent.
    /// </summary>
    public class InvoiceResponseModel
    {
        public bool IsSucceeded { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A party of the invoice: the buyer, and the supplier that SendInvoiceAsync fills from the
    /// login.
    /// </summary>
    public class Customer
    {
        public string IdentificationID { get; set; }
        public string PartyName { get; set; }
        public string TaxSchemeName { get; set; }
        public string StreetName { get; set; }
        public string CitySubdivisionName { get; set; }
        public string CityName { get; set; }
        public string CountryName { get; set; }
        public string Telephone { get; set; }
        public string ElectronicMail { get; set; }
        public string Person_FirstName { get; set; }
        public string Person_FamilyName { get; set; }
        public bool ManuelCityAndSubdivision { get; set; }
    }
}
