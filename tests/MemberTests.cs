/*
 * End-to-end tests for the merchant, member, card level and administrator pages. Each test drives
 * a signed-in Browser that posts the real page forms, then checks the outcome in the rendered HTML
 * and directly in the database through Db. The helpers AddCard, AddMember and AddMerchant create a
 * row through its page and read its id back by name, so later steps can open that row's pages.
 * Names come from Db.Unique because every test shares one database. Assertions therefore look only
 * at the test's own rows, or compare with numbers queried just before the action.
 */
using System.Linq;
using Xunit;

namespace FenveVex.Tests
{
    public class MemberTests
    {
        public static int AddCard(Browser b, string name, string per)
        {
            // ImageButton1 is posted as image click coordinates. Success shows up as a script
            // redirect in the returned HTML, not as an HTTP redirect.
            b.Get("ManageCard.aspx").Click("ImageButton1", "txtCardName", name, "txtPer", per);
            Assert.Contains("location.href='ManageCard.aspx'", b.Html);
            // The id is looked up by name, so this relies on the name being unique; otherwise
            // ExecuteScalar gives whichever matching row comes first.
            return Db.Int("SELECT CardID FROM Card WHERE CardName=@p0", name);
        }

        public static int AddMember(Browser b, string name, int cardId, string mail)
        {
            // The card id is typed as the option value of ddlCard; Form resolves the short ID to
            // the full posted name through its "$" suffix match.
            b.Get("addvip.aspx").Click("ImageButton1", "txtName", name, "ddlCard", cardId.ToString(), "txtEmail", mail);
            Assert.True(b.Alerted("添加成功。"));
            return Db.Int("SELECT MID FROM Membership WHERE MName=@p0", name);
        }

        private static int AddMerchant(Browser b, string name)
        {
            // Every merchant gets the same contact, 张三, which the edit test later expects to see.
            Assert.True(b.Get("addbusinessmen.aspx").Click("ImageButton1", "txtBName", name, "txtBContact", "张三").Alerted("添加成功。"));
            return Db.Int("SELECT BID FROM Businessmen WHERE BName=@p0", name);
        }

        [Fact]
        public void AddMerchantShowsTheNextNumberAndSaves()
        {
            Browser b = Browser.SignedIn();
            // IFNULL makes this 1 on an empty table; with a highest PID of 41 the page should
            // offer 42, and after saving, offer 43.
            int next = Db.Int("SELECT IFNULL(MAX(PID),0)+1 FROM Businessmen");
            Assert.Equal(next.ToString(), b.Get("addbusinessmen.aspx").Value("txtPID"));
            int bid = AddMerchant(b, Db.Unique("商家"));
            Assert.Equal(next, Db.Int("SELECT PID FROM Businessmen WHERE BID=@p0", bid));
            Assert.Equal((next + 1).ToString(), b.Get("addbusinessmen.aspx").Value("txtPID"));
        }

        [Fact]
        public void MerchantListFiltersOrdersPagesAndDeletes()
        {
            Browser b = Browser.SignedIn();
            string name = Db.Unique("列表商家");
            // Eleven merchants, name+"0" to name+"10", fill one page of ten and leave exactly one
            // row for page 2.
            for (int i = 0; i < 11; i++)
            {
                AddMerchant(b, name + i);
            }
            int pid = Db.Int("SELECT PID FROM Businessmen WHERE BName=@p0", name + "3");
            // With CheckBox1 ticked, the first row is the last merchant added, and paging with the
            // "anp" pager to page 2 leaves only the first one added.
            string[] rows = b.Get("ManageBusinessmen.aspx").Click("btnSearch", "txtBName", name, "CheckBox1", "on").Rows;
            Assert.Equal(10, rows.Length);
            Assert.Contains(name + "10", rows[0]);
            Assert.Contains(name + "0", b.PostBack("anp", "2").Rows.Single());

            rows = b.Get("ManageBusinessmen.aspx").Click("btnSearch", "txtPID", pid.ToString()).Rows;
            Assert.Contains(name + "3", rows.Single());
            Assert.Contains("EditBusinessmen.aspx?ID=", rows[0]);
            Assert.Contains("confirm(", rows[0]);
            // A non-numeric PID is echoed back in the box and matches nothing, instead of raising
            // an error.
            Assert.Equal("abc", b.Get("ManageBusinessmen.aspx").Click("btnSearch", "txtPID", "abc").Value("txtPID"));
            Assert.Empty(b.Rows);
            // The delete link is looked up inside the row holding name+"3", since every row has an
            // lbkDelete link with an empty argument.
            b.Get("ManageBusinessmen.aspx").Click("btnSearch", "txtPID", pid.ToString()).PostBack("lbkDelete", "", name + "3");
            Assert.Equal(0, Db.Int("SELECT COUNT(*) FROM Businessmen WHERE BName=@p0", name + "3"));
        }

        [Fact]
        public void EditMerchantShowsAndSavesEveryField()
        {
            Browser b = Browser.SignedIn();
            int bid = AddMerchant(b, Db.Unique("旧商家"));
            Assert.Equal("张三", b.Get("EditBusinessmen.aspx?ID=" + bid).Value("txtBContact"));
            string name = Db.Unique("新商家");
            b.Click("ImageButton1", "txtBName", name, "txtBContact", "李四", "txtBTel", "021-1234");
            Assert.Contains("location.href='ManageBusinessmen.aspx'", b.Html);
            // CONCAT with '|' checks all three edited columns in a single query.
            Assert.Equal(name + "|李四|021-1234", Db.Scalar("SELECT CONCAT(BName,'|',BContact,'|',BTel) FROM Businessmen WHERE BID=@p0", bid));
        }

        [Fact]
        public void AnUnhandledErrorShowsTheErrorPage()
        {
            // The page is opened with an id that no merchant is expected to have. The error page
            // must show the exception message and the BindMember frame.
            Browser b = Browser.SignedIn().Get("EditBusinessmen.aspx?ID=987654");
            Assert.Contains("出错了", b.Html);
            Assert.Contains("Object reference not set to an instance of an object", b.Html);
            Assert.Contains("BindMember", b.Html);
        }

        [Fact]
        public void AddMemberEnforcesLevelAndDocumentRules()
        {
            Browser b = Browser.SignedIn();
            int cardId = AddCard(b, Db.Unique("金卡"), "1");
            // The next member number is the highest MNumber plus one, or 1 on an empty table; the
            // add page must offer it.
            int next = Db.Int("SELECT IFNULL(MAX(MNumber),0)+1 FROM Membership");
            Assert.Equal(next.ToString(), b.Get("addvip.aspx").Value("txtNum"));
            Assert.Contains("<option value=\"" + cardId + "\">", b.Html);
            string name = Db.Unique("会员");
            // This posts the freshly loaded form, so ddlCard keeps its default option; the level
            // check must reject it.
            Assert.True(b.Click("ImageButton1", "txtName", name).Alerted("请选择会员级别。"));
            // A card number without a document type is rejected, and so is a document type without
            // a number; the count check confirms none of the three attempts saved a row.
            Assert.True(b.Get("addvip.aspx").Click("ImageButton1", "txtName", name, "ddlCard", cardId.ToString(), "txtCardNum", "123").Alerted("请选择证件类型。"));
            Assert.True(b.Get("addvip.aspx").Click("ImageButton1", "txtName", name, "ddlCard", cardId.ToString(), "ddlCardType", "护照").Alerted("请填写证件号码。"));
            Assert.Equal(0, Db.Int("SELECT COUNT(*) FROM Membership WHERE MName=@p0", name));

            // "sex" is the radio group, and "rbnwoman" is the value posted for it; the saved MSex
            // must then read 0.
            b.Get("addvip.aspx").Click("ImageButton1", "txtName", name, "ddlCard", cardId.ToString(), "ddlCardType", "护照", "txtCardNum", "E123",
                "txtBirthday", "1990-03-07", "sex", "rbnwoman");
            Assert.True(b.Alerted("添加成功。"));
            // DATE drops the time part, so the birthday compares as a plain date.
            Assert.Equal(next + "|" + cardId + "|护照|E123|0|1990-03-07", Db.Scalar(
                "SELECT CONCAT(MNumber,'|',CardID,'|',MCardType,'|',MCardNum,'|',MSex,'|',DATE(MBirthday)) FROM Membership WHERE MName=@p0", name));
        }

        [Fact]
        public void EditMemberShowsAndSaves()
        {
            Browser b = Browser.SignedIn();
            int gold = AddCard(b, Db.Unique("金卡"), "1");
            // A second card exists so the edit can move the member to a different level.
            int silver = AddCard(b, Db.Unique("银卡"), "0.5");
            int mid = AddMember(b, Db.Unique("会员"), gold, "old@mail.example");
            b.Get("editvip.aspx?ID=" + mid);
            Assert.Equal("old@mail.example", b.Value("txtEmail"));
            // The edit page must preselect the member's current card in the list.
            Assert.Contains("<option selected=\"selected\" value=\"" + gold + "\">", b.Html);
            b.Click("ImageButton1", "ddlCard", silver.ToString(), "txtEmail", "new@mail.example", "txtBirthday", "1985-12-01");
            Assert.Contains("location.href='ManageVIP.aspx'", b.Html);
            Assert.Equal(silver + "|new@mail.example|1985-12-01", Db.Scalar("SELECT CONCAT(CardID,'|',MMail,'|',DATE(MBirthday)) FROM Membership WHERE MID=@p0", mid));
        }

        [Fact]
        public void MemberListLinksEachMemberPage()
        {
            Browser b = Browser.SignedIn();
            string name = Db.Unique("会员");
            // The member is added with an empty email, which AddMember must accept.
            int mid = AddMember(b, name, AddCard(b, Db.Unique("卡"), "1"), "");
            string row = b.Get("ManageVIP.aspx").Row(name);
            // Each per-member page in the row must carry this member's id, e.g. editvip.aspx?ID=57
            // for MID 57.
            foreach (string page in new[] { "editvip.aspx?ID=", "addmoney.aspx?ID=", "addconsume.aspx?ID=", "changegifts.aspx?ID=", "ConsumeHistory.aspx?MID=" })
            {
                Assert.Contains(page + mid, row);
            }
        }

        [Fact]
        public void CardLevelsAddEditAndDelete()
        {
            Browser b = Browser.SignedIn();
            string gone = Db.Unique("卡"), name = Db.Unique("卡");
            AddCard(b, gone, "1");
            int cardId = AddCard(b, name, "1.5");
            Assert.Contains("ManageCard.aspx?CardID=" + cardId, b.Get("ManageCard.aspx").Row(name));
            b.Get("ManageCard.aspx?CardID=" + cardId);
            Assert.Contains("images/edit.gif", b.Html);
            // The rate typed as 1.5 is shown with two decimals.
            Assert.Equal("1.50", b.Value("txtPer"));
            b.Click("ImageButton1", "txtPer", "2.25");
            // CardPer comes back as a decimal, so the expected value is a decimal literal for the
            // object comparison.
            Assert.Equal(2.25m, Db.Scalar("SELECT CardPer FROM Card WHERE CardID=@p0", cardId));
            b.Get("ManageCard.aspx");
            // The other card is removed after the list was loaded, so the page's rows no longer
            // line up with the table when the delete is posted back. The count check shows the
            // clicked card itself was deleted.
            Db.Scalar("DELETE FROM Card WHERE CardName=@p0", gone);
            b.PostBack("lbkDelete", "", name);
            Assert.Equal(0, Db.Int("SELECT COUNT(*) FROM Card WHERE CardID=@p0", cardId));
            // Opening the edit address of the deleted card still renders the card page with its
            // edit image.
            Assert.Contains("images/edit.gif", b.Get("ManageCard.aspx?CardID=" + cardId).Html);
        }

        [Fact]
        public void NewAdministratorSignsInAndIsDeleted()
        {
            Browser b = Browser.SignedIn();
            string user = Db.Unique("op"), gone = Db.Unique("op");
            // This second administrator is inserted directly in SQL so that it can later be
            // removed behind the loaded list.
            Db.Scalar("INSERT INTO AdminUser (UserName, Pwd, CreatDate, LoginCount) VALUES (@p0, '', NOW(), 0)", gone);
            b.Get("ManageAdmin.aspx").Click("ImageButton1", "txtUserName", user, "txtPwd", "secret", "txtAgainPwd", "secret");
            Assert.Contains("location.href='ManageAdmin.aspx'", b.Html);
            // The stored password must differ from the typed one.
            Assert.NotEqual("secret", Db.Scalar("SELECT Pwd FROM AdminUser WHERE UserName=@p0", user));
            // SignedIn asserts the redirect to ManageProducts.aspx, so this checks the new account
            // can sign in.
            Browser.SignedIn(user, "secret");
            Assert.Contains("confirm(", b.Get("ManageAdmin.aspx").Row(user));
            Db.Scalar("DELETE FROM AdminUser WHERE UserName=@p0", gone);
            // lkb_File is the delete link in the administrator's row; the deletion happens after
            // the other row was removed behind the page.
            b.PostBack("lkb_File", "", user);
            Assert.Equal(0, Db.Int("SELECT COUNT(*) FROM AdminUser WHERE UserName=@p0", user));
        }
    }
}
