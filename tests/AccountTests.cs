/*
 * Drives the member account pages through a signed-in session and checks both the page output and
 * the stored rows: deposits, spending with points, gift exchanges and the spending history list.
 * Each test creates its own card level and member and asserts by that member's MID, so rows from
 * other tests stay out of its results. Rejected input must end in an alert with no history row
 * written. An accepted post must produce a closeDialog( call, the new balances and, when the
 * member has a mail address, exactly one mail containing it.
 */
using System.Linq;
using Xunit;

namespace FenveVex.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// per is the card level's points rate as typed into the form. The returned int is used as
        /// the member's MID by every test, and a null name is replaced by a generated one.
        /// </summary>
        private static int Member(Browser b, string per, string mail, string name = null)
        {
            return MemberTests.AddMember(b, name ?? Db.Unique("会员"), MemberTests.AddCard(b, Db.Unique("卡"), per), mail);
        }

        [Fact]
        public void DepositRaisesBalanceWritesHistoryAndMails()
        {
            Browser b = Browser.SignedIn();
            string name = Db.Unique("存款");
            int mid = Member(b, "1", "deposit@mail.example", name);
            // The deposit page must show the member's name before anything is posted.
            Assert.Contains(name, b.Get("addmoney.aspx?ID=" + mid).Html);
            // Only mail sent during this click is collected, so mail from earlier setup is not
            // counted.
            string[] mails = Mail.During(() => b.Click("btnAdd", "txtMoney", "100"));
            Assert.Contains("closeDialog(", b.Html);
            Assert.Equal(100m, Db.Scalar("SELECT MEnableMoney FROM Membership WHERE MID=@p0", mid));
            // Type 1 marks a deposit; AdminName must be the signed-in account.
            Assert.Equal("1|100.00|admin", Db.Scalar("SELECT CONCAT(Type,'|',AddOrConsume,'|',AdminName) FROM AddConsumeHistory WHERE MID=@p0", mid));
            Assert.Contains("deposit@mail.example", mails.Single());
        }

        [Fact]
        public void SpendingEarnsTruncatedPointsAndPaysFromTheDeposit()
        {
            Browser b = Browser.SignedIn();
            int mid = Member(b, "0.5", "spend@mail.example");
            // Sets a balance of 100 directly, so the page can pay from the deposit.
            Db.Scalar("UPDATE Membership SET MEnableMoney=100 WHERE MID=@p0", mid);
            Assert.Contains("100.00", b.Get("addconsume.aspx?ID=" + mid).Html);
            // A negative amount is rejected before any balance check.
            Assert.True(b.Click("btnAdd", "txtConsumeMoney", "-5").Alerted("金额不能为负数，请重新填写。"));
            // Paying 101 from a balance of 100 is refused, and neither rejected post may leave a
            // history row.
            Assert.True(b.Get("addconsume.aspx?ID=" + mid).Click("btnAdd", "txtConsumeMoney", "199", "txtUseMoney", "101").Alerted("会员存款金额不够，请重新填写。"));
            Assert.Equal(0, Db.Int("SELECT COUNT(*) FROM AddConsumeHistory WHERE MID=@p0", mid));

            string[] mails = Mail.During(() => b.Get("addconsume.aspx?ID=" + mid).Click("btnAdd", "txtConsumeMoney", "199", "txtUseMoney", "50"));
            Assert.Contains("closeDialog(", b.Html);
            // Spending 199 at rate 0.5 earns 99 points, since 99.5 is cut down and not rounded.
            // The 50 paid from the deposit leaves 100 − 50 = 50.
            Assert.Equal("99|199.00|50.00", Db.Scalar("SELECT CONCAT(MTotalIntegral,'|',MTotalConsume,'|',MEnableMoney) FROM Membership WHERE MID=@p0", mid));
            Assert.Equal("2|199.00|99", Db.Scalar("SELECT CONCAT(Type,'|',AddOrConsume,'|',Integral) FROM AddConsumeHistory WHERE MID=@p0", mid));
            Assert.Contains("spend@mail.example", mails.Single());
            // The mail body must state both the amount and the points earned.
            Assert.Contains("消费199元，本次积分为：99", mails[0]);
        }

        [Fact]
        public void MemberWithoutCardLevelOrMailEarnsNoPointsAndGetsNoMail()
        {
            Browser b = Browser.SignedIn();
            int mid = Member(b, "2", "");
            // CardID 0 points at no card level, so no rate applies.
            Db.Scalar("UPDATE Membership SET CardID=0 WHERE MID=@p0", mid);
            string[] mails = Mail.During(() => b.Get("addconsume.aspx?ID=" + mid).Click("btnAdd", "txtConsumeMoney", "30"));
            // With no level, spending 30 earns 0 points but still adds 30 to the total.
            Assert.Equal("0|30.00", Db.Scalar("SELECT CONCAT(MTotalIntegral,'|',MTotalConsume) FROM Membership WHERE MID=@p0", mid));
            Assert.Equal(1, Db.Int("SELECT COUNT(*) FROM AddConsumeHistory WHERE MID=@p0 AND Type=2", mid));
            // An empty mail address must result in no mail at all.
            Assert.Empty(mails);
        }

        [Fact]
        public void GiftExchangeChecksChoiceAndPointsThenDeducts()
        {
            Browser b = Browser.SignedIn();
            int mid = Member(b, "1", "gift@mail.example");
            Db.Scalar("UPDATE Membership SET MTotalIntegral=120 WHERE MID=@p0", mid);
            // The test relies on a gift costing exactly 50 points already existing.
            int gid = Db.Int("SELECT GID FROM Gifts WHERE GIntegral=50");
            b.Get("changegifts.aspx?ID=" + mid);
            // The points label must show the balance set above.
            Assert.Contains("<span id=\"lblIntegral\">120</span>", b.Html);
            // Posting a count without choosing a gift is refused.
            Assert.True(b.Click("btnAdd", "txtGiftCount", "1").Alerted("您还没有选择礼品。"));
            // 3 × 50 = 150 is more than the 120 points held, so the exchange is refused.
            Assert.True(b.Get("changegifts.aspx?ID=" + mid).Click("btnAdd", "ddlGifts", gid.ToString(), "txtGiftCount", "3")
                .Alerted("该会员目前积分不够，不能完成本次交换，请更改礼品个数或选择其它礼品。"));
            // A negative count must meet the same refusal, not credit points.
            Assert.True(b.Get("changegifts.aspx?ID=" + mid).Click("btnAdd", "ddlGifts", gid.ToString(), "txtGiftCount", "-1")
                .Alerted("该会员目前积分不够，不能完成本次交换，请更改礼品个数或选择其它礼品。"));
            // A count of 50000000 (points 2500000000) must still end in an alert.
            Assert.Contains("alert(", b.Get("changegifts.aspx?ID=" + mid).Click("btnAdd", "ddlGifts", gid.ToString(), "txtGiftCount", "50000000").Html);
            // After all the refused posts, no exchange row may exist and the points must be
            // unchanged.
            Assert.Equal(0, Db.Int("SELECT COUNT(*) FROM ChangeHistory WHERE MID=@p0", mid));
            Assert.Equal(120, Db.Int("SELECT MTotalIntegral FROM Membership WHERE MID=@p0", mid));

            string[] mails = Mail.During(() => b.Get("changegifts.aspx?ID=" + mid).Click("btnAdd", "ddlGifts", gid.ToString(), "txtGiftCount", "2"));
            Assert.Contains("closeDialog(", b.Html);
            // Two gifts at 50 points each take 100 of the 120 points, leaving 20.
            Assert.Equal(20, Db.Int("SELECT MTotalIntegral FROM Membership WHERE MID=@p0", mid));
            Assert.Equal(gid + "|2|100|admin", Db.Scalar("SELECT CONCAT(GID,'|',GCount,'|',Integral,'|',AdminName) FROM ChangeHistory WHERE MID=@p0", mid));
            Assert.Contains("gift@mail.example", mails.Single());
        }

        [Fact]
        public void SpendingHistoryFiltersOrdersAndPages()
        {
            Browser b = Browser.SignedIn();
            string name = Db.Unique("历史");
            int mid = Member(b, "1", "", name);
            // The deposit of 500 is made only to check that it is absent from the spending list.
            b.Get("addmoney.aspx?ID=" + mid).Click("btnAdd", "txtMoney", "500");
            // Eleven purchases of 1.00 to 11.00 give one more row than the 10 the pager shows by
            // default, so two pages are expected.
            for (int i = 1; i <= 11; i++)
            {
                b.Get("addconsume.aspx?ID=" + mid).Click("btnAdd", "txtConsumeMoney", i + ".00");
            }
            b.Get("ConsumeHistory.aspx?MID=" + mid);
            // For a single member, the page must link to that member's money and exchange
            // histories.
            Assert.Contains("MoneyHistory.aspx?MID=" + mid, b.Html);
            Assert.Contains("ChangeHistory.aspx?MID=" + mid, b.Html);
            // The first page lists 10 rows, and the deposit is not among them.
            Assert.Equal(10, b.Rows.Length);
            Assert.DoesNotContain("500.00", b.Html);
            // With the search box checked, the largest purchase (11.00) is expected at the top.
            // Page 2 holds only the eleventh row, 1.00, because the pager counts (11 + 10 − 1) /
            // 10 = 2 pages.
            b.Click("btnSearch", "CheckBox1", "on");
            Assert.Contains("<td>11.00</td>", b.Rows[0]);
            Assert.Contains("<td>1.00</td>", b.PostBack("anp", "2").Rows.Single());

            // Without a MID, a name search must return only this member's rows, still limited to
            // 10 per page.
            string[] rows = b.Get("ConsumeHistory.aspx").Click("btnSearch", "txtUserName", name).Rows;
            Assert.Equal(10, rows.Length);
            Assert.All(rows, r => Assert.Contains(name, r));
            // The per-member history links appear only when the page is opened with a MID.
            Assert.DoesNotContain("MoneyHistory.aspx", b.Html);
        }
    }
}
