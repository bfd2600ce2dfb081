using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TeldeBex;
using TeldeBex.Models;
using Xunit;

namespace EnterpriseApplications.Tests
{
    // The start up to the licence check; behind it, the rights and prices the program loads once its
    // start has passed, on the SQL Server stand-in with 008_TeldeBex/Database's schema.
    public class TeldeBexStartTests
    {
        // Program.Main with the settings file next to the program: the licence server (the web stand-in) refuses this machine.
        [Fact]
        public void TheStartEndsWithTheLicenceRefusalAndNeverOpensTheMainWindow() =>
            Assert.Matches(@"^Lisans sunucusu bu makine \(\w*\) için geçerli bir lisans vermedi\. Program kapanıyor\.$", Assert.Single(Domain.Value.Start()));

        [Fact]
        public void RightsGrantAndDenyPerTheRightsTableForTheConfiguredUser()
        {
            // user START (nr 7) holds right 21 of the Pos kind; user 8 holds right 23
            Assert.Equal(new[] { "2", "3", "S7", "True", "False", "False" }, Domain.Value.UserAndRights());
        }

        [Fact]
        public void PriceSelectSinglePicksTheSalesPriceOfThePriorityAndDivision()
        {
            // priority 1 for division 0002: 10 (all divisions; 15 is division 0005's, 30 passive, 40 expired);
            // priority 2: 20; priority 1 for division 0005: its own 15; priority 3: none
            Assert.Equal(new[] { "10", "20", "15", "" }, Domain.Value.Prices());
        }

        static readonly Lazy<Worker> Domain = new Lazy<Worker>(() => TeldeBexDomain.Create<Worker>("Start"));

        public class Worker : MarshalByRefObject
        {
            public Worker()
            {
                FormMain.globalParameters.WorkType = workType.SERVER;
            }

            // Every window the start opens, a message box by its text, else by its type; each is closed.
            public string[] Start()
            {
                GlobalParameters was = FormMain.globalParameters;
                SynchronizationContext context = SynchronizationContext.Current;
                // as at the program's start, no window has put its context on the thread (the licence query waits on its answer)
                SynchronizationContext.SetSynchronizationContext(null);
                var opened = new List<string>();
                using (var closer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            opened.Add(text == null ? f.GetType().Name : (string)text.GetValue(f));
                            f.Close();
                        }
                    };
                    closer.Start();
                    try
                    {
                        typeof(FormMain).Assembly.GetType("TeldeBex.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                        return opened.ToArray();
                    }
                    finally
                    {
                        FormMain.globalParameters = was;
                        SynchronizationContext.SetSynchronizationContext(context);
                    }
                }
            }

            public string[] UserAndRights()
            {
                using (var db = new DBEntities())
                {
                    db.L_Capiuser.Add(new L_Capiuser { NR = 7, NAME = "START" });
                    db.L_Usersdef.Add(new L_Usersdef { USERNR = 7, FIRMNR = 1, DIVNR = 2, WHNR = 3 });
                    db.Lg_slsman.Add(new Lg_slsman { USERID = 7, FIRMNR = 1, CODE = "S7", DEFINITION_ = "Satıcı 7" });
                    db.L_Capidright.Add(new L_Capidright { TYP = (short)FormMain.eRight.Pos, OWNER = 7, ID = 21, ITEM = 0 });
                    db.L_Capidright.Add(new L_Capidright { TYP = (short)FormMain.eRight.Pos, OWNER = 8, ID = 23, ITEM = 0 });
                    db.SaveChanges();
                }
                FormMain.userInfo = UserInfo.Load("START", 1);
                return new[] { FormMain.userInfo.UserDivnr.ToString(), FormMain.userInfo.UserWhnr.ToString(), FormMain.userInfo.SlsCode,
                    FormMain.Rights(21, 0, false, FormMain.eRight.Pos).ToString(), FormMain.Rights(23, 0, false, FormMain.eRight.Pos).ToString(),
                    FormMain.Rights(21, 1, false, FormMain.eRight.Pos).ToString() };
            }

            public string[] Prices()
            {
                const int item = 9001;
                using (var db = new DBEntities())
                {
                    void Price(double price, short priority, short active, string division, int endDays)
                    {
                        var p = new Prclist { CODE = "START", CARDREF = item, PRICE = price, PTYPE = 2, PRIORITY = priority, ACTIVE = active,
                            BEGDATE = DateTime.Today.AddDays(price == 15 ? -1 : -10), ENDDATE = DateTime.Today.AddDays(endDays) };
                        db.Prclist.Add(p);
                        db.SaveChanges();
                        db.Prclstdiv.Add(new Prclstdiv { PARENTPRCREF = p.LOGICALREF, DIVCODES = division });
                        db.SaveChanges();
                    }
                    Price(10, 1, 0, "-1", 30);
                    Price(20, 2, 0, "-1", 30);
                    Price(15, 1, 0, "0005", 30);
                    Price(30, 1, 1, "-1", 30);
                    Price(40, 1, 0, "-1", -1);
                }
                var main = new FormMain();
                short fn = (short)FormMain.labelFunctions.GeniusPriceExport;
                return new[] { main.PriceSelectSingle(item, fn, 1, "0002"), main.PriceSelectSingle(item, fn, 2, "0002"),
                    main.PriceSelectSingle(item, fn, 1, "0005"), main.PriceSelectSingle(item, fn, 3, "0002") }
                    .Select(p => p == null ? "" : p.PRICE.ToString()).ToArray();
            }
        }
    }
}
