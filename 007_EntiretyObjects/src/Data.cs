/*
 * The Data class holds one record of a business document or master-data type and writes it to SQL
 * Server. The constructor picks a schema DataTable for the DataObjectType. New fills DataFields
 * with one empty field per column of that table. Post then writes the record and its nested line
 * records in one transaction, through the recursive PostRecord. HesaplamalarýYap works out
 * per-line gross, VAT and discount amounts over the item lines in DataFields.TList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;

namespace EntiretyObjects
{
    #region Data class

    [ClassInterface(ClassInterfaceType.None)]
    public partial class Data : IData
    {
        /// <summary>
        /// Starts at -1 and New raises it by one on each call, so it reads 0 after the first New.
        /// </summary>
        private int FNbrOfDataFields;
        /// <summary>
        /// Stays null unless the constructor ran while EntiretyApplication.isLogin was true and the
        /// type matched a case below; New reads its columns, so it needs a non-null table.
        /// </summary>
        public DataTable table;
        private DataObjectType FType;
        private string FErrorMessage;
        private IFields FDataFields;

        private string LastErrorMessage
        {
            get { return FErrorMessage; }
            set { FErrorMessage = value; }
        }

        public string ErrorMessage
        {
            get { return LastErrorMessage; }
        }

        //Constructor
        public Data(DataObjectType DataType)
        {
            // The switch maps each type to an index into the DAL's schema tables, and several
            // types share an index: doMaterialSlip, doPurchDispatch and doSalesDispatch all use
            // Tables[1], both order slips use Tables[8], and both invoices use Tables[0]. A type
            // with no case leaves table unset.
            FNbrOfDataFields = -1;
            FType = DataType;
            if (EntiretyApplication.isLogin)
            {
                switch (FType)
                {
                    case DataObjectType.doMaterial:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[12];
                            break;
                        }
                    case DataObjectType.doMaterialSlip:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[1];
                            break;
                        }
                    case DataObjectType.doSalesOrderSlip:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[8];
                            break;
                        }
                    case DataObjectType.doPurchOrderSlip:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[8];
                            break;
                        }
                    case DataObjectType.doPurchDispatch:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[1];
                            break;
                        }
                    case DataObjectType.doSalesDispatch:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[1];
                            break;
                        }
                    case DataObjectType.doPurchInvoice:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[0];
                            break;
                        }
                    case DataObjectType.doSalesInvoice:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[0];
                            break;
                        }
                    case DataObjectType.doARAPVoucher:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[5];
                            break;
                        }
                    case DataObjectType.doSafeDepositTrans:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[7];
                            break;
                        }
                    case DataObjectType.doCQPnRoll:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[10];
                            break;
                        }
                    case DataObjectType.doDemand:
                        {
                            table = EntiretyApplication.objSqlServerDAL.GetDataShema().Tables[16];
                            break;
                        }
                }
            }
            // DataFields is created here whether or not a table was chosen, so it is never null
            // after construction.
            this.DataFields = new Fields();
        }

        //Methods
        public void New()
        {
            // Each column becomes a Field with the column's name and .NET type and a DBNull value.
            // DataFields is not cleared first, so a second call runs Add again for every column on
            // the same collection.
            foreach (DataColumn o_Column in table.Columns)
            {
                this.DataFields.Add(new Field
                {
                    Name = o_Column.ColumnName,
                    Value = DBNull.Value,
                    Type = o_Column.DataType
                });
            }

            FNbrOfDataFields++;
        }

        /// <summary>
        /// Writes the record, then each appended line of each of its sub-tables (and theirs), in one
        /// transaction through the DAL's insert. A line's reference to an enclosing record (ITEMREF,
        /// ITMUNITAREF, ...) gets that record's new key, whatever temporary value the caller set, and
        /// each LOGICALREF gets its new key. On failure nothing is written, ErrorMessage tells why
        /// and LOGICALREF is 0.
        /// </summary>
        public void Post()
        {
            // Kept null until BeginTransaction succeeds, so the catch rolls back only a
            // transaction that was actually opened.
            SqlTransaction trans = null;
            try
            {
                trans = EntiretyApplication.objSqlServerDAL.GetConnection().BeginTransaction();
                // The top record starts with an empty key map because nothing encloses it, so none
                // of its reference fields are overwritten.
                PostRecord(DataFields, table.TableName, new Dictionary<string, int>(), trans);
                trans.Commit();
                // A successful post clears any message left by an earlier failed Post on this
                // object.
                LastErrorMessage = string.Empty;
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();
                LastErrorMessage = ex.Message;
                DataFields.DBFieldByName("LOGICALREF").Value = 0;
            }
        }

        // Line fields that point at an enclosing record, and that record's table
        private static readonly Dictionary<string, string> RefFields = new Dictionary<string, string>
        {
            { "ITEMREF", "ITEMS" }, { "CARDREF", "ITEMS" }, { "OWNERREF", "ITEMS" },
            { "ITMUNITAREF", "ITMUNITA" }, { "PARENTPRCREF", "PRCLIST" }
        };

        /// <summary>
        /// Recursive, depth-first: each record is inserted before its lines, so every line can take
        /// its parents' new keys. keys maps table name to the LOGICALREF just assigned along the
        /// current chain of enclosing records. Example: the top record is inserted and gets 57, so
        /// keys holds its table name mapped to 57. Its lines are then inserted with that map, and
        /// any line field listed in RefFields that names this table is set to 57 before the line is
        /// written.
        /// </summary>
        private void PostRecord(IFields record, string tableName, Dictionary<string, int> keys, SqlTransaction trans)
        {
            string refTable;
            foreach (IField field in record.FList)
            {
                // A reference field whose target table has not been posted higher up the current
                // chain keeps the value the caller put there.
                if (RefFields.TryGetValue(field.Name, out refTable) && keys.ContainsKey(refTable))
                    field.Value = keys[refTable];
            }

            // RECORDSTATUS marks the record for the caller and is no column of the table.
            string errMsg;
            SqlServerDAL dal = EntiretyApplication.objSqlServerDAL;
            // RECORDSTATUS is filtered out before the insert. The table name goes through
            // dal.LogoTable, and the insert runs on the transaction's own connection so that it
            // joins the transaction. A result of 0 or less counts as failure, and the DAL's error
            // text is thrown so that Post rolls everything back.
            int logicalRef = dal.Recording(record.FList.Where(f => f.Name != "RECORDSTATUS").ToList(), dal.LogoTable(tableName, false), trans.Connection, trans, out errMsg);
            if (logicalRef <= 0)
                throw new Exception(errMsg);
            record.DBFieldByName("LOGICALREF").Value = logicalRef;

            // A copy is made so that keys added here reach only this record's own descendants.
            // Sibling records and their subtrees never see each other's keys. A sub-table with the
            // same name as an ancestor replaces that ancestor's key for the deeper levels only.
            keys = new Dictionary<string, int>(keys);
            keys[tableName] = logicalRef;
            // Each entry in TList is a sub-table field whose Name is used as the table name for
            // its lines.
            foreach (IField subTable in record.TList)
            {
                foreach (IFields line in subTable.Lines.GetFields())
                    PostRecord(line, subTable.Name, keys, trans);
            }
        }

        //Properties
        public IFields DataFields
        {
            get { return FDataFields; }
            set { FDataFields = value; }
        }
        //Private methods
        private void HesaplamalarýYap(int lineref, bool belgePerakende)
        {
            double GenelIndToplam = 0;
            double SatirIndToplam = 0;
            double GrossTotal = 0;
            double ToplamKdv = 0;
            double ToplamIndirim = 0;
            double Toplam = 0;
            double Net = 0;
            double ToplamIndArtiToplam = 0;
            double TotalDiscounted = 0;
            double TotalForVatamnt = 0;
            double TotalDepozito = 0;
            double tmpTopla = 0;
            double TotalPromotions = 0;
            DataTable VatGroup = null;

            // a1 zeroes both discount totals and a4 only the line-discount total. Since a1 always
            // runs first, both totals start at zero whatever lineref is.
            Action a1 = () => { GenelIndToplam = 0; SatirIndToplam = 0; };
            Action a4 = () => { SatirIndToplam = 0; };

            Action temizle = () => { GrossTotal = 0; ToplamKdv = 0; ToplamIndirim = 0; Toplam = 0; Net = 0; ToplamIndArtiToplam = 0; TotalDiscounted = 0; TotalForVatamnt = 0; TotalDepozito = 0; tmpTopla = 0; TotalPromotions = 0; VatGroup = null; };

            int ItemsIndex = 2;
            if (FType == DataObjectType.doSalesOrderSlip || FType == DataObjectType.doPurchOrderSlip)
                ItemsIndex = 9;

            a1();

            // The query is lazy, so it reruns over the current lines each time it is enumerated,
            // including once per product in the loop further down.
            IEnumerable<IFields> genelIndSatirlari = DataFields.TList[ItemsIndex].Lines.GetFields().Where(s => s.DBFieldByName(EncodedStrings.Get(236)).AsInteger == 0);

            // PROMOTIONS on these lines is zeroed before any product is processed.
            foreach (Fields items in genelIndSatirlari)
                items.DBFieldByName("PROMOTIONS").AsFloat = 0;

            if (lineref == 0)
                a4();

            IEnumerable<IFields> products;

            if (lineref == 0)
                products = DataFields.TList[ItemsIndex].Lines.GetFields().Where(s => s.DBFieldByName(EncodedStrings.Get(250)).AsInteger == 0);
            else
                products = DataFields.TList[ItemsIndex].Lines.GetFields().Where(s => Convert.ToInt32(s.DBFieldByName("LIN_NO_").AsInteger) == lineref);

            foreach (Fields items in products)
            {
                double tmpGross = 0, tmpNet = 0;

                // For lines not flagged 1, the gross is the product of two fields, and the tax is
                // that gross times a percentage over 100. Example: 4 × 12.5 = 50, and at 18 the
                // tax is 9. Both are stored rounded to 2 places.
                if (items.DBFieldByName(EncodedStrings.Get(250)).AsInteger != 1)
                {
                    tmpGross = items.DBFieldByName(EncodedStrings.Get(266)).AsFloat * items.DBFieldByName(EncodedStrings.Get(282)).AsFloat; //FIYAT  //MIKTAR
                    items.DBFieldByName(EncodedStrings.Get(296)).AsFloat = RoundToNearest(tmpGross, 2); // GROSS_TOTAL
                    tmpNet = tmpGross * ((items.DBFieldByName(EncodedStrings.Get(310)).AsFloat) / 100.0); // VAT

                    items.DBFieldByName(EncodedStrings.Get(320)).AsFloat = items.DBFieldByName(EncodedStrings.Get(342)).AsFloat; // VAT_RATE  
                    items.DBFieldByName(EncodedStrings.Get(356)).AsFloat = items.DBFieldByName(EncodedStrings.Get(374)).AsFloat; // VAT_BASE  

                    items.DBFieldByName(EncodedStrings.Get(388)).AsFloat = RoundToNearest(tmpNet, 2);
                    GrossTotal = GrossTotal + items.DBFieldByName(EncodedStrings.Get(406)).AsFloat; // TOTAL
                }
                else
                {
                    items.DBFieldByName(EncodedStrings.Get(420)).AsFloat = items.DBFieldByName(EncodedStrings.Get(434)).AsFloat * items.DBFieldByName(EncodedStrings.Get(450)).AsFloat;

                    //Bulunan toplamdan KDVyi ay?r?yor
                    tmpGross = items.DBFieldByName(EncodedStrings.Get(464)).AsFloat / ((100 + items.DBFieldByName(EncodedStrings.Get(478)).AsFloat) / 100.0); //TOTAL //VAT_RATE

                    items.DBFieldByName(EncodedStrings.Get(488)).AsFloat = RoundToNearest(tmpGross,2);// GROSS_TOTAL

                    items.DBFieldByName(EncodedStrings.Get(510)).AsFloat = items.DBFieldByName(EncodedStrings.Get(528)).AsFloat; // VAT_RATE


                    tmpNet = tmpGross * ((items.DBFieldByName(EncodedStrings.Get(550)).AsFloat) / 100.0); // VAT

                    items.DBFieldByName(EncodedStrings.Get(560)).AsFloat = RoundToNearest(tmpNet,2); // VAT

                    GrossTotal = GrossTotal + RoundToNearest(tmpGross, 5);
                }

                // Discounts apply only when the Get(578) field is 0 or the Get(598) field is 4.
                if (items.DBFieldByName(EncodedStrings.Get(578)).AsInteger == 0 || items.DBFieldByName(EncodedStrings.Get(598)).AsInteger == 4) //IND TYPE
                {
                    double deger = 0;
                    double indToplam = 0;
                    int say = 0;
                    // Lines with a positive Get(618) rate are applied one after another, each to
                    // the gross already reduced by the ones before it. Example: 100 at 10% leaves
                    // 90, then 5% takes 4.5 and leaves 85.5. deger accumulates 14.5, and each pass
                    // rewrites the line's gross and tax from the reduced figure.
                    var inds = DataFields.TList[ItemsIndex].Lines.GetFields().Where(s => s.DBFieldByName(EncodedStrings.Get(618)).AsFloat > 0); //IND_RATE
                    foreach (Fields indler in inds)
                    {
                        double indTutar = tmpGross * ((indler.DBFieldByName(EncodedStrings.Get(618)).AsFloat) / 100.0); //TOTAL -> IND AY?R? hesaplan?yor    //IND_RATE 
                        indler.DBFieldByName(EncodedStrings.Get(636)).AsFloat = RoundToNearest(indTutar,2); //IND_TOTAL
                        tmpGross = tmpGross - indTutar;

                        tmpNet = tmpGross * ((items.DBFieldByName(EncodedStrings.Get(650)).AsFloat) / 100.0); // VAT
                        items.DBFieldByName(EncodedStrings.Get(660)).AsFloat = RoundToNearest(tmpGross,2); //GAYRISAFI
                        items.DBFieldByName(EncodedStrings.Get(682)).AsFloat = items.DBFieldByName(EncodedStrings.Get(700)).AsFloat; // VAT_RATE 

                        items.DBFieldByName(EncodedStrings.Get(722)).AsFloat = RoundToNearest(tmpNet,2); // KDV
                        deger = deger + indTutar;
                        items.DBFieldByName(EncodedStrings.Get(740)).AsFloat = RoundToNearest(deger ,2);
                        items.DBFieldByName(EncodedStrings.Get(760)).AsFloat = items.DBFieldByName(EncodedStrings.Get(780)).AsFloat;

                        indToplam += indler.DBFieldByName(EncodedStrings.Get(800)).AsFloat;
                        say++;
                        // Count() reruns the query on each pass. On the last discount line, if the
                        // summed discount amounts fall short of the item's Get(814) value, the
                        // shortfall is added to that last line.
                        if (say == inds.Count())
                        {
                            if (indToplam < items.DBFieldByName(EncodedStrings.Get(814)).AsFloat)//GROSS_TOTAL
                            {
                                indler.DBFieldByName(EncodedStrings.Get(834)).AsFloat = indler.DBFieldByName(EncodedStrings.Get(848)).AsFloat + ( items.DBFieldByName(EncodedStrings.Get(862)).AsFloat - indToplam);
                            }
                        }
                        SatirIndToplam = SatirIndToplam + indler.DBFieldByName(EncodedStrings.Get(882)).AsFloat; //IND_TOTAL
                    }
                    // General discounts apply after the line discounts, to the already reduced
                    // gross. Each adds its rounded amount to the discount line's running total, so
                    // the amounts build up across all the products in the loop. GenelIndToplam
                    // keeps the unrounded sum.
                    foreach (Fields indler in genelIndSatirlari)
                    {
                        double indTutar = tmpGross * ((indler.DBFieldByName(EncodedStrings.Get(896)).AsFloat) / 100.0); //IND_RATE
                        indler.DBFieldByName(EncodedStrings.Get(914)).AsFloat = indler.DBFieldByName(EncodedStrings.Get(928)).AsFloat + RoundToNearest(indTutar,2); //IND_TOTAL
                        tmpGross = tmpGross - indTutar;

                        tmpNet = tmpGross * ((items.DBFieldByName(EncodedStrings.Get(942)).AsFloat) / 100.0); // VAT
                        items.DBFieldByName(EncodedStrings.Get(952)).AsFloat = RoundToNearest(tmpGross,2); //GAYRISAFI
                        items.DBFieldByName(EncodedStrings.Get(974)).AsFloat = items.DBFieldByName(EncodedStrings.Get(992)).AsFloat; // VAT_RATE
                        items.DBFieldByName(EncodedStrings.Get(1014)).AsFloat = RoundToNearest(tmpNet, 2);
                        items.DBFieldByName(EncodedStrings.Get(1032)).AsFloat = items.DBFieldByName(EncodedStrings.Get(1052)).AsFloat + RoundToNearest(indTutar, 2);
                        items.DBFieldByName(EncodedStrings.Get(1072)).AsFloat = items.DBFieldByName(EncodedStrings.Get(1092)).AsFloat;
                        GenelIndToplam = GenelIndToplam + indTutar;
                    }
                }

                // Only lines whose Get(1112) field is 5 add to TotalDepozito, while every
                // processed line adds to TotalForVatamnt.
                if (items.DBFieldByName(EncodedStrings.Get(1112)).AsInteger == 5)
                    TotalDepozito = TotalDepozito + items.DBFieldByName(EncodedStrings.Get(1132)).AsFloat; //VAT_BASE

                TotalForVatamnt = TotalForVatamnt + items.DBFieldByName(EncodedStrings.Get(1150)).AsFloat; //VAT_BASE

                bool Var = false;

                // Rows are grouped by the line's Get(1182) value, which is appended to a filter
                // string. A matching group gets the line's amount added to it; otherwise Var stays
                // false and a new group row is added below.
                DataRow[] Rows = VatGroup.Select(EncodedStrings.Get(1168) + items.DBFieldByName(EncodedStrings.Get(1182)).AsFloat); //VAT_RATE

                for (int i = 0; i < Rows.Length; i++)
                {
                    DataRow row = Rows[i];
                    row[EncodedStrings.Get(1192)] = (double)row[EncodedStrings.Get(1214)] + items.DBFieldByName(EncodedStrings.Get(1236)).AsFloat;//AMOUNT //VAT_BASE           
                    Var = true;
                }

                if (!Var)
                {
                    DataRow newRow = VatGroup.NewRow();
                    newRow[EncodedStrings.Get(1258)] = items.DBFieldByName(EncodedStrings.Get(1268)).AsFloat; //VAT_RATE
                    newRow[EncodedStrings.Get(1278)] = items.DBFieldByName(EncodedStrings.Get(1300)).AsFloat; //VAT_BASE
                    VatGroup.Rows.Add(newRow);
                }

                double toplam = 0;

                // The total is rebuilt from all groups after each line: the sum of the two columns
                // multiplied together and divided by 100. Example: 100 at 18 and 50 at 8 give 18 +
                // 4 = 22.
                foreach (DataRow row in VatGroup.Rows)
                {
                    toplam = toplam + ((double)row[EncodedStrings.Get(1322)] * ((double)row[EncodedStrings.Get(1344)] / 100.0));//AMOUNT -> KDV ORANI
                }
                double toplaKdv = RoundToNearest(toplam,2);
                ToplamKdv = toplaKdv;
                // When the rounded group total is larger than TotalForVatamnt, the difference is
                // added to this line's Get(1354) field, so the rounding gap falls on the current
                // line.
                if (toplaKdv > TotalForVatamnt)
                {
                    items.DBFieldByName(EncodedStrings.Get(1354)).AsFloat = RoundToNearest(items.DBFieldByName(EncodedStrings.Get(1372)).AsFloat + (toplaKdv - TotalForVatamnt),2); //VAT
                }
                if (belgePerakende)
                {
                    // tmpTopla adds only when no discount has built up so far, judged by the
                    // rounded sum of both discount totals.
                    if (RoundToNearest(SatirIndToplam + GenelIndToplam,2) == 0)
                    {
                        tmpTopla = tmpTopla + (items.DBFieldByName(EncodedStrings.Get(1390)).AsFloat - 0);//GROSS_TOTAL
                    }
                }
            }

            // Lines with a positive Get(236) value add their Get(1404) field to TotalPromotions.
            foreach (Fields items in DataFields.TList[ItemsIndex].Lines.GetFields().Where(s => s.DBFieldByName(EncodedStrings.Get(236)).AsFloat > 0)) //PROMOTIONS
            {
                TotalPromotions = TotalPromotions + items.DBFieldByName(EncodedStrings.Get(1404)).AsFloat;//AMOUNT
            }

            // Zeroes every accumulator and drops the VatGroup reference.
            temizle();
        }


    }
    #endregion
}
