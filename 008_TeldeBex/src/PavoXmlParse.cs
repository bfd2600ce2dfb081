using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace TeldeBex
{
    /// <summary>
    /// Reads an incoming e-invoice (UBL-TR XML, as the Pavo/Aktifbank integration stores it in
    /// BS_EXPRESS_INTEGRATION_INVOICES) into the supplier and the lines FormIntegration matches and
    /// FormInvoice records. Elements are found by local name, so any prefix matches. Each invoice
    /// line is a material line (LineType 0); a discount of the whole invoice becomes a line of
    /// LineType 2 with GlobTrans 1, its amount in Total, as Logo keeps discounts.
    /// </summary>
    public class PavoXmlParse
    {
        private readonly string xml;

        public PavoXmlParse(string xml)
        {
            this.xml = xml;
        }

        public string PartyIdentification { get; set; }
        public string PartyName { get; set; }
        public string InvoiceNo { get; set; }
        public string Uuid { get; set; }
        public DateTime IssueDate { get; set; }
        public double PayableAmount { get; set; }
        public List<Line> Lines { get; set; } = new List<Line>();

        public class Line
        {
            public string ItemCode { get; set; }
            public string ItemName { get; set; }
            public short LineType { get; set; }
            public short GlobTrans { get; set; }
            public string UnitCode { get; set; }
            public double Quantity { get; set; }
            public double Price { get; set; }
            public double Total { get; set; }
            /// <summary>
            /// The line's VAT percent, null when the line carries none.
            /// </summary>
            public double? VatRate { get; set; }
        }

        /// <summary>
        /// A new object with the invoice's values; this one only holds the XML.
        /// </summary>
        public PavoXmlParse Parse()
        {
            XElement invoice = XDocument.Parse(xml.Trim().Replace("\uFEFF", "")).Root;
            XElement supplier = Child(invoice, "AccountingSupplierParty", "Party");
            var ids = Children(supplier, "PartyIdentification").Select(p => Child(p, "ID")).Where(x => x != null).ToList();
            XElement person = Child(supplier, "Person");
            var result = new PavoXmlParse(xml)
            {
                PartyIdentification = (ids.FirstOrDefault(x => (string)x.Attribute("schemeID") == "VKN" || (string)x.Attribute("schemeID") == "TCKN") ?? ids.FirstOrDefault())?.Value,
                PartyName = Child(supplier, "PartyName", "Name")?.Value ?? (person == null ? null : Child(person, "FirstName")?.Value + " " + Child(person, "FamilyName")?.Value),
                InvoiceNo = Child(invoice, "ID")?.Value,
                Uuid = Child(invoice, "UUID")?.Value,
                IssueDate = DateTime.Parse(Child(invoice, "IssueDate").Value, CultureInfo.InvariantCulture),
                PayableAmount = Number(Child(invoice, "LegalMonetaryTotal", "PayableAmount")) ?? 0
            };
            foreach (XElement line in Children(invoice, "InvoiceLine"))
            {
                XElement quantity = Child(line, "InvoicedQuantity");
                result.Lines.Add(new Line
                {
                    ItemCode = Child(line, "Item", "SellersItemIdentification", "ID")?.Value,
                    ItemName = Child(line, "Item", "Name")?.Value,
                    LineType = 0,
                    GlobTrans = 0,
                    UnitCode = (string)quantity?.Attribute("unitCode") ?? "C62",
                    Quantity = Number(quantity) ?? 0,
                    Price = Number(Child(line, "Price", "PriceAmount")) ?? 0,
                    Total = Number(Child(line, "LineExtensionAmount")) ?? 0,
                    VatRate = Number(Child(line, "TaxTotal", "TaxSubtotal", "Percent"))
                });
            }
            foreach (XElement discount in Children(invoice, "AllowanceCharge").Where(a => Child(a, "ChargeIndicator")?.Value == "false"))
                result.Lines.Add(new Line { ItemName = Child(discount, "AllowanceChargeReason")?.Value, LineType = 2, GlobTrans = 1, Total = Number(Child(discount, "Amount")) ?? 0 });
            return result;
        }

        private static IEnumerable<XElement> Children(XElement parent, string name)
        {
            return parent == null ? Enumerable.Empty<XElement>() : parent.Elements().Where(e => e.Name.LocalName == name);
        }

        private static XElement Child(XElement parent, params string[] path)
        {
            foreach (string name in path)
                parent = Children(parent, name).FirstOrDefault();
            return parent;
        }

        private static double? Number(XElement e)
        {
            return e == null ? (double?)null : double.Parse(e.Value, CultureInfo.InvariantCulture);
        }
    }
}
