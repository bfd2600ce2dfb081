/*
 * Builds the Entity Framework 6 context for the whole program and chooses between a server
 * database and a local database from FormMain.globalParameters.WorkType. The constructor picks the
 * named connection string and turns off EF's initializer, proxies, lazy loading, automatic change
 * detection and save validation. OnModelCreating then shapes the model in one of two ways. In
 * local mode it tells EF that many key columns are supplied by the application. In server mode it
 * maps entities onto table and view names built from the firm and period numbers. EF6 builds this
 * model on first use and caches it per context type by default, so the global parameters read
 * there apply for the rest of the process.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace TeldeBex
{
    /// <summary>
    /// Every query and save in the program goes through this context, with one instance per unit of
    /// work. Because change tracking is manual, callers must mark entity states themselves, as
    /// described below.
    /// </summary>
    public class DBEntities : DbContext
    {
        /// <summary>
        /// The "Name=" prefix makes EF look up a connection string entry of that exact name in the
        /// application configuration, and it throws if the entry is missing. Without the prefix the
        /// text would be read as a database name or connection string. Any WorkType other than
        /// SERVER, including LOCAL, selects "Name=Local".
        /// </summary>
        public DBEntities()
            : base(FormMain.globalParameters.WorkType.Equals(Models.workType.SERVER) ? "Name=Server" : "Name=Local")
        {
            // A null initializer means EF never creates, migrates or checks the schema against the
            // model. A missing table or column only shows up as an error when a query or save
            // reaches it.
            Database.SetInitializer<DBEntities>(null);
            // Without proxies, entities come back as plain instances of their own classes.
            // Together with lazy loading being off, navigation properties stay empty unless the
            // query loads them explicitly, for example with Include.
            base.Configuration.ProxyCreationEnabled = false;
            base.Configuration.LazyLoadingEnabled = false;
            // With auto-detect off, SaveChanges does not notice edits made to already-tracked
            // entities. Callers must call ChangeTracker.DetectChanges or set Entry(x).State to
            // Modified, otherwise the update is silently skipped. Add, Attach and Remove still
            // register their entities normally.
            base.Configuration.AutoDetectChangesEnabled = false;
            // Data-annotation rules such as Required or MaxLength are not checked before saving.
            // Bad values reach the database and fail there, or are accepted there, according to
            // the database's own constraints.
            base.Configuration.ValidateOnSaveEnabled = false;
        }

        /// <summary>
        /// Each set is exposed under its property name. The table it reads unless OnModelCreating
        /// renames it below comes from the entity class's own mapping or EF conventions.
        /// </summary>
        public DbSet<BsDepartment> BsDepartment { get; set; }
        public DbSet<TerminalMessages> TerminalMessages { get; set; }
        public DbSet<BsTransfer> BsTransfer { get; set; }
        public DbSet<BsSuspend> BsSuspend { get; set; }
        public DbSet<BsDefinition> BsDefinition { get; set; }
        public DbSet<WelvanixWorkinfo> WelvanixWorkinfo { get; set; }
        public DbSet<WelvanixTemplate> WelvanixTemplate { get; set; }
        public DbSet<WelvanixInvoices> WelvanixInvoices { get; set; }
        public DbSet<WelvanixMatching> WelvanixMatching { get; set; }
        public DbSet<BsStoreTransfer> BsStoreTransfer { get; set; }
        public DbSet<TerminalMenu> TerminalMenu { get; set; }
        public DbSet<PacketMenu> PacketMenu { get; set; }
        public DbSet<Lg_slsman> Lg_slsman { get; set; }
        public DbSet<L_Usersdef> L_Usersdef { get; set; }
        public DbSet<L_Capiuser> L_Capiuser { get; set; }
        public DbSet<L_Capidright> L_Capidright { get; set; }
        public DbSet<L_Capidiv> L_Capidiv { get; set; }
        public DbSet<L_Capiwhouse> L_Capiwhouse { get; set; }
        public DbSet<L_Capifirm> L_Capifirm { get; set; }
        public DbSet<L_Dailyexchanges> L_Dailyexchanges { get; set; }
        public DbSet<Ldocnum> Ldocnum { get; set; }
        public DbSet<Items> Items { get; set; }
        public DbSet<Itemsubs> Itemsubs { get; set; }
        public DbSet<UnitBarcode> UnitBarcode { get; set; }
        public DbSet<Clcard> Clcard { get; set; }
        public DbSet<Shipinfo> Shipinfo { get; set; }
        public DbSet<Invdef> Invdef { get; set; }
        public DbSet<Specodes> Specodes { get; set; }
        public DbSet<Prclist> Prclist { get; set; }
        public DbSet<Project> Project { get; set; }
        public DbSet<Prclstdiv> Prclstdiv { get; set; }
        public DbSet<Firmdoc> Firmdoc { get; set; }
        public DbSet<Itmunita> Itmunita { get; set; }
        public DbSet<Unitsetf> Unitsetf { get; set; }
        public DbSet<Unitsetl> Unitsetl { get; set; }
        public DbSet<Bankacc> Bankacc { get; set; }
        public DbSet<Repayplans> Repayplans { get; set; }
        public DbSet<Repayplansln> Repayplansln { get; set; }
        public DbSet<LDefnfldsd> LDefnfldsd { get; set; }
        public DbSet<Defnfldscardv> Defnfldscardv { get; set; }
        public DbSet<Ascond> AsCond { get; set; }
        public DbSet<Decards> DeCards { get; set; }
        public DbSet<Kscard> KsCard { get; set; }
        public DbSet<Payplans> Payplans { get; set; }
        public DbSet<Srvcard> Srvcard { get; set; }
        public DbSet<Invoice> Invoice { get; set; }
        public DbSet<Stfiche> Stfiche { get; set; }
        public DbSet<Stline> Stline { get; set; }
        public DbSet<Clfline> Clfline { get; set; }
        public DbSet<Paytrans> Paytrans { get; set; }
        public DbSet<EArchivedet> EArchivedet { get; set; }
        public DbSet<Orfiche> Orfiche { get; set; }
        public DbSet<Orfline> Orfline { get; set; }
        public DbSet<Kslines> Kslines { get; set; }
        public DbSet<Clfiche> Clfiche { get; set; }
        public DbSet<GntotstView> GntotstView { get; set; }
        public DbSet<StinvtotView> StinvtotView { get; set; }
        public DbSet<GntotclView> GntotclView { get; set; }
        public DbSet<Capiperiod> Capiperiod { get; set; }
        public DbSet<Acccodes> Acccodes { get; set; }
        public DbSet<Crdacref> Crdacref { get; set; }
        public DbSet<Qproduct> Qproduct { get; set; }
        public DbSet<Qprodline> Qprodline { get; set; }
        public DbSet<Stcompln> Stcompln { get; set; }
        public DbSet<Charset> Charset { get; set; }
        public DbSet<Charsetasgn> Charsetasgn { get; set; }
        public DbSet<Charcode> Charcode { get; set; }
        public DbSet<Charval> Charval { get; set; }
        public DbSet<Charasgn> Charasgn { get; set; }
        public DbSet<Vrntcharasgn> Vrntcharasgn { get; set; }
        // Talep ve Talep Satırı
        public DbSet<Demandfiche> Demandfiche { get; set; } // Talep Bilgileri
        public DbSet<Demandline> Demandline { get; set; }   // Talep Satır Bilgileri

        // Ödeme listesi ve Ödeme listesi satırı
        public DbSet<Bnfiche> Bnfiche { get; set; } // Ödeme listesi Bilgileri
        public DbSet<Bnfline> Bnfline { get; set; } // Ödeme listesi Satır Bilgileri
        /// <summary>
        /// Variant and Sltrans take part in both branches of OnModelCreating: their keys are
        /// app-assigned in local non-cloud mode, and in server mode they go to firm-level and
        /// period-level tables respectively.
        /// </summary>
        public DbSet<Variant> Variant { get; set; }
        public DbSet<Notifications> Notifications { get; set; }
        public DbSet<History> History { get; set; }
        public DbSet<Campaign> Campaign { get; set; }
        public DbSet<Cmpgnline> Cmpgnline { get; set; }
        /// <summary>
        /// The property name is lowercase while the type is Logs, so LINQ code must write ctx.logs.
        /// The server branch does not rename this set.
        /// </summary>
        public DbSet<Logs> logs { get; set; }
        public DbSet<Sltrans> Sltrans { get; set; }


        /// <summary>
        /// Runs when EF first builds the model, not on each constructor call. It reads the same
        /// WorkType as the constructor, so the connection and the mapping agree as long as WorkType
        /// is unchanged.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            // Only LOCAL enters this branch. Every other WorkType value, not just SERVER, falls
            // into the table-renaming branch below.
            if (FormMain.globalParameters.WorkType.Equals(Models.workType.LOCAL))
            {
                // The "Active" entry from LogoCloudValues decides which key set is switched off.
                // When it does not contain "TRUE", the long list below applies; otherwise only
                // four entities are affected.
                if (!FormMain.globalParameters.LogoCloudValues("Active").Contains("TRUE"))
                {
                    // With DatabaseGeneratedOption.None, EF sends whatever LOGICALREF the entity
                    // holds in the INSERT and reads nothing back. The caller must therefore assign
                    // a unique value before SaveChanges. An unset int key goes in as 0, and a
                    // second such row breaks the primary key.
                    modelBuilder.Entity<Lg_slsman>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Items>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Itemsubs>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<UnitBarcode>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Invdef>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Prclist>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Prclstdiv>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    // Firmdoc's key property is LREF rather than LOGICALREF, so that is the column
                    // switched to app-assigned values.
                    modelBuilder.Entity<Firmdoc>().Property(c => c.LREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Clcard>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Shipinfo>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Itmunita>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Unitsetf>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Unitsetl>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Kscard>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Specodes>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Ascond>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Decards>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Bankacc>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Repayplans>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Repayplansln>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Repayplansln>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<LDefnfldsd>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Defnfldscardv>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    // TerminalMessages uses ID as its key, so local inserts of messages must also
                    // carry their own ID.
                    modelBuilder.Entity<TerminalMessages>().Property(c => c.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Payplans>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Project>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    // GntotstView is also marked here. Any row EF inserts through this set must
                    // carry its own LOGICALREF as well.
                    modelBuilder.Entity<GntotstView>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Srvcard>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Variant>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Sltrans>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                }
                else
                {

                    // In the cloud-active case only these four entities get app-assigned keys.
                    // Everything else, including Items and Clcard, keeps whatever generation the
                    // entity mapping or conventions define.
                    modelBuilder.Entity<Unitsetf>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<Unitsetl>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<L_Capidiv>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                    modelBuilder.Entity<L_Capiwhouse>().Property(c => c.LOGICALREF).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
                }
            }
            else
            {
                // PadLeft only widens and never truncates. For example, Firmnr 5 gives "005" and
                // PeriyodNr 1 gives "01", while Firmnr 1234 stays "1234".
                string firmnov3 = FormMain.globalParameters.Firmnr.ToString().PadLeft(3, '0');
                string periodNr = FormMain.globalParameters.PeriyodNr.ToString().PadLeft(2, '0');

                // Firm-level tables follow LG_{firm}_{NAME}; with firm 5 this maps Items to
                // LG_005_ITEMS. Entities not listed in this branch, such as BsDepartment or
                // L_Capiuser, are not renamed. No key-generation option is set here, so server
                // inserts rely on the entity classes and EF conventions for keys.
                modelBuilder.Entity<Items>().ToTable("LG_" + firmnov3 + "_ITEMS");
                modelBuilder.Entity<Itemsubs>().ToTable("LG_" + firmnov3 + "_ITEMSUBS");
                modelBuilder.Entity<UnitBarcode>().ToTable("LG_" + firmnov3 + "_UNITBARCODE");
                modelBuilder.Entity<Invdef>().ToTable("LG_" + firmnov3 + "_INVDEF");
                modelBuilder.Entity<Prclist>().ToTable("LG_" + firmnov3 + "_PRCLIST");
                modelBuilder.Entity<Prclstdiv>().ToTable("LG_" + firmnov3 + "_PRCLSTDIV");
                modelBuilder.Entity<Firmdoc>().ToTable("LG_" + firmnov3 + "_FIRMDOC");
                modelBuilder.Entity<Clcard>().ToTable("LG_" + firmnov3 + "_CLCARD");
                modelBuilder.Entity<Shipinfo>().ToTable("LG_" + firmnov3 + "_SHIPINFO");
                modelBuilder.Entity<Itmunita>().ToTable("LG_" + firmnov3 + "_ITMUNITA");
                modelBuilder.Entity<Unitsetf>().ToTable("LG_" + firmnov3 + "_UNITSETF");
                modelBuilder.Entity<Unitsetl>().ToTable("LG_" + firmnov3 + "_UNITSETL");
                modelBuilder.Entity<Specodes>().ToTable("LG_" + firmnov3 + "_SPECODES");
                modelBuilder.Entity<Ascond>().ToTable("LG_" + firmnov3 + "_ASCOND");
                modelBuilder.Entity<Decards>().ToTable("LG_" + firmnov3 + "_DECARDS");
                modelBuilder.Entity<Bankacc>().ToTable("LG_" + firmnov3 + "_BANKACC");
                modelBuilder.Entity<Repayplans>().ToTable("LG_" + firmnov3 + "_REPAYPLANS");
                modelBuilder.Entity<Repayplansln>().ToTable("LG_" + firmnov3 + "_REPAYPLANSLN");
                // This table has no firm prefix, so every firm number reads and writes the same
                // L_DEFNFLDSD table.
                modelBuilder.Entity<LDefnfldsd>().ToTable("L_DEFNFLDSD");
                modelBuilder.Entity<Defnfldscardv>().ToTable("LG_" + firmnov3 + "_DEFNFLDSCARDV");
                modelBuilder.Entity<Kscard>().ToTable("LG_" + firmnov3 + "_KSCARD");
                modelBuilder.Entity<Acccodes>().ToTable("LG_" + firmnov3 + "_ACCCODES");
                modelBuilder.Entity<Crdacref>().ToTable("LG_" + firmnov3 + "_CRDACREF");
                modelBuilder.Entity<Payplans>().ToTable("LG_" + firmnov3 + "_PAYPLANS");
                // Period-level tables add the two-digit period, following
                // LG_{firm}_{period}_{NAME}; firm 5 in period 1 maps Invoice to LG_005_01_INVOICE.
                // Changing the firm or period after the model is cached does not move these
                // mappings.
                modelBuilder.Entity<Invoice>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_INVOICE");
                modelBuilder.Entity<Stfiche>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_STFICHE");
                modelBuilder.Entity<Stline>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_STLINE");
                modelBuilder.Entity<Clfline>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_CLFLINE");
                modelBuilder.Entity<Paytrans>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_PAYTRANS");
                modelBuilder.Entity<Kslines>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_KSLINES");
                modelBuilder.Entity<Clfiche>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_CLFICHE");
                modelBuilder.Entity<Orfiche>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_ORFICHE");
                modelBuilder.Entity<Orfline>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_ORFLINE");
                modelBuilder.Entity<EArchivedet>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_EARCHIVEDET");
                // These three sets map to LV_ names, built the same way as period tables, for
                // example LV_005_01_GNTOTST. EF still treats them as ordinary tables in the model.
                modelBuilder.Entity<GntotstView>().ToTable("LV_" + firmnov3 + "_" + periodNr + "_GNTOTST");
                modelBuilder.Entity<StinvtotView>().ToTable("LV_" + firmnov3 + "_" + periodNr + "_STINVTOT");
                modelBuilder.Entity<GntotclView>().ToTable("LV_" + firmnov3 + "_" + periodNr + "_GNTOTCL");
                modelBuilder.Entity<Project>().ToTable("LG_" + firmnov3 + "_PROJECT");
                modelBuilder.Entity<Srvcard>().ToTable("LG_" + firmnov3 + "_SRVCARD");
                // Qproduct and Qprodline are per period, while Stcompln and the Char* family that
                // follow are firm-level.
                modelBuilder.Entity<Qproduct>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_QPRODUCT");
                modelBuilder.Entity<Qprodline>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_QPRODLINE");
                modelBuilder.Entity<Stcompln>().ToTable("LG_" + firmnov3 + "_STCOMPLN");
                modelBuilder.Entity<Charset>().ToTable("LG_" + firmnov3 + "_CHARSET");
                modelBuilder.Entity<Charsetasgn>().ToTable("LG_" + firmnov3 + "_CHARSETASGN");
                modelBuilder.Entity<Charcode>().ToTable("LG_" + firmnov3 + "_CHARCODE");
                modelBuilder.Entity<Charval>().ToTable("LG_" + firmnov3 + "_CHARVAL");
                modelBuilder.Entity<Charasgn>().ToTable("LG_" + firmnov3 + "_CHARASGN");
                modelBuilder.Entity<Vrntcharasgn>().ToTable("LG_" + firmnov3 + "_VRNTCHARASGN");
                // The demand header and line tables are period-level, so a new period points these
                // sets at different tables.
                modelBuilder.Entity<Demandfiche>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_DEMANDFICHE");
                modelBuilder.Entity<Demandline>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_DEMANDLINE");
                // The payment list header and lines are also period-level, following the
                // LG_{firm}_{period}_{NAME} pattern.
                modelBuilder.Entity<Bnfiche>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_BNFICHE");
                modelBuilder.Entity<Bnfline>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_BNFLINE");
                // Variant is firm-level; History, on the next line, is period-level.
                modelBuilder.Entity<Variant>().ToTable("LG_" + firmnov3 + "_VARIANT");
                modelBuilder.Entity<History>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_HISTORY");
                // Campaign and its lines use firm-level tables, so they are shared across every
                // period of a firm.
                modelBuilder.Entity<Campaign>().ToTable("LG_" + firmnov3 + "_CAMPAIGN");
                modelBuilder.Entity<Cmpgnline>().ToTable("LG_" + firmnov3 + "_CMPGNLINE");
                // Sltrans is period-level, and it is the last renamed set. Any set added to the
                // class that needs a firm or period table must get its own ToTable line in this
                // branch.
                modelBuilder.Entity<Sltrans>().ToTable("LG_" + firmnov3 + "_" + periodNr + "_SLTRANS");
            }
        }
    }
}
